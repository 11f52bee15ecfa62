/*
 * Drives, in the running program, the object grid's right-click menu and the attribute dialogs it
 * opens. It also covers the schedule and calendar views with their editors, and the attribute
 * panel of each object under the scanned device. Rows are found with row, which selects the
 * object's type node and waits until the grid lists the instance. rightClick sends raw
 * right-button messages so the menu opens as it does for a mouse. Each dialog is handled inside
 * run.Modal, whose callback runs while that dialog is open. The program runs without the licence,
 * so write buttons and acknowledge items are expected to be off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALROREN.Controls;
using BACnet.Types;
using Lannonex.ScheduleUI;
using TenTec.Windows.iGridLib;
using Xunit;

namespace ValbeRix.Tests.ValbeRix.Jobs {
    /// <summary>
    /// Context menus of the object grid (copy object name, open attributes, the attributes of the
    /// trend log and the schedule that refer to an object), schedule and calendar shown and edited,
    /// the object attributes of every object type of the stand-in device, and the plausibility
    /// menu behind its licence flag.
    /// </summary>
    public class ContextMenuScheduleAttrTests {
        /// <summary>
        /// Selects the type node above the object so that the default object grid lists objects of
        /// that type. It then waits until a row whose Tag is a BACnetObject with the given instance
        /// number appears, and returns the first such row.
        /// </summary>
        private static iGRow row(RunningValbeRix run, BACnetObjectType type, int instance) {
            run.Select(run.ObjectNode(1001, type, instance).Parent);
            var grid = run.Get<ExtGrid>("extGridObjectsDefault");
            RunningValbeRix.Pump(() => grid.Rows.Cast<iGRow>().Any(r => ((BACnetObject)r.Tag).ObjId.InstNum == instance), 10000, "the objects are listed");
            return grid.Rows.Cast<iGRow>().First(r => ((BACnetObject)r.Tag).ObjId.InstNum == instance);
        }

        /// <summary>
        /// Right-clicks a row as the mouse does: button down and up go to the window under the
        /// pointer, whose release asks for the context menu; it must open with the grid as source.
        /// </summary>
        private static void rightClick(iGrid grid, iGRow row) {
            // The point lies 10 pixels in from the left and 3 below the row's top, so it falls
            // inside the row. If the grid hosts a child control at that spot, the child receives
            // the messages instead, so the point is converted from grid to child coordinates
            // through screen coordinates.
            var at = new Point(10, row.Y + 3);
            Control under = grid.GetChildAtPoint(at) ?? grid;
            at = under.PointToClient(grid.PointToScreen(at));
            // Mouse messages carry the client position with Y in the high 16 bits and X in the low
            // 16 bits. For example, X 10 and Y 40 give 0x0028000A.
            var lParam = (IntPtr)((at.Y << 16) | at.X);
            // WndProc is called by name on the control itself rather than through a posted
            // message. Both messages are therefore handled before this method goes on, and the
            // assertions can follow at once.
            RunningValbeRix.Invoke(under, "WndProc", Message.Create(under.Handle, 0x204, (IntPtr)2, lParam));  // WM_RBUTTONDOWN
            RunningValbeRix.Invoke(under, "WndProc", Message.Create(under.Handle, 0x205, IntPtr.Zero, lParam));  // WM_RBUTTONUP
            // All three checks must hold after the release: the menu is visible, its SourceControl
            // is the grid itself rather than a child, and the clicked row is now the only selected
            // row.
            Assert.True(grid.ContextMenuStrip.Visible, "the context menu opens");
            Assert.Same(grid, grid.ContextMenuStrip.SourceControl);
            Assert.Same(row, grid.SelectedRows.Cast<iGRow>().Single());
        }

        /// <summary>
        /// Finds the attribute dialog's panel of type T. If it is missing, the failure names the
        /// panel type and the dialog title, instead of surfacing later as a null reference.
        /// </summary>
        private static T uc<T>(Form attr) where T : Control {
            var found = RunningValbeRix.Find<T>(attr);
            Assert.True(found != null, typeof(T).Name + " in " + attr.Text);
            return found;
        }

        [Fact]
        public void GridContextMenuCopiesNameAndOpensTrendAndScheduleAttributes() {
            RunningValbeRix.Run(run => {
                var grid = run.Get<ExtGrid>("extGridObjectsDefault");
                // A method group bound as a delegate, so each menu item can be fetched by name as
                // item(name).
                Func<string, ToolStripMenuItem> item = run.Get<ToolStripMenuItem>;
                // analog input 2: the trend log of device 1001 logs it, no schedule writes it; its
                // off-normal transition is not acknowledged, yet without the licence (WriteProperties)
                // no acknowledge item is on
                iGRow input = row(run, BACnetObjectType.OBJECT_ANALOG_INPUT, 2);
                // Opening the menu runs the program's enable checks for the selected row. The
                // Enabled values asserted next are read straight after the right-click.
                rightClick(grid, input);
                foreach (string on in new[] { "toolStripMenuItemCopyObjName2", "toolStripMenuItemObjAttrForm2", "toolStripMenuItemAddToWatchlist2", "toolStripMenuItemObjAttrFormTrend" })
                    Assert.True(item(on).Enabled, on);
                Assert.False(item("toolStripMenuItemObjAttrFormSchedule").Enabled);
                // Fault and normal are acknowledged but off-normal is not, so a pending transition
                // exists. The acknowledge items being off therefore does not come from there being
                // nothing to acknowledge.
                Assert.Equal(BACnetEventTransitions.AckFault | BACnetEventTransitions.AckNormal, ((BACnetProcessObject)input.Tag).AckedTransitions);
                foreach (string ack in new[] { "toolStripMenuItemAckAlarmToOffNormal", "toolStripMenuItemAckAlarmToFault", "toolStripMenuItemAckAlarmToNormal", "toolStripMenuItemAckAlarmAll" })
                    Assert.False(item(ack).Enabled, ack);
                // The clipboard is cleared first, so the text read back can only come from the
                // copy item.
                Clipboard.Clear();
                item("toolStripMenuItemCopyObjName2").PerformClick();
                Assert.Equal("Supply water temperature", Clipboard.GetText());

                // Each item is clicked from a freshly opened menu, so its state and source control
                // belong to this row.
                rightClick(grid, input);
                run.Modal<ObjAttrForm>(() => item("toolStripMenuItemObjAttrForm2").PerformClick(), attr => {
                    var name = (TextBox)RunningValbeRix.Field(attr, "textBoxObjName");
                    RunningValbeRix.Pump(() => name.Text == "Supply water temperature", 10000, "the attributes are read");
                });

                // a new watchlist made in the pick dialog gets the object
                string file = Path.Combine(run.Form.PrjInfo.GetWatchlistPath(), "Grid.xml");
                // The watchlist file is removed beforehand so that New... creates it from nothing.
                // The watchlist then holds only this object, which Single checks.
                if (File.Exists(file))
                    File.Delete(file);
                rightClick(grid, input);
                run.Modal<WatchlistSelectForm>(() => item("toolStripMenuItemAddToWatchlist2").PerformClick(), select => {
                    // Dialogs nest here. The new-watchlist dialog is handled while the pick dialog
                    // is still open, and after it closes, the pick dialog has the new name chosen.
                    run.Modal<WatchlistNewForm>(() => select.Controls.OfType<Button>().Single(b => b.Text == "New...").PerformClick(), named => {
                        RunningValbeRix.Find<TextBox>(named).Text = "Grid";
                        named.AcceptButton.PerformClick();
                    });
                    Assert.Equal("Grid", select.WatchlistName);
                    select.AcceptButton.PerformClick();
                });
                // Accepting the pick dialog shows the watchlist as an ordinary window. WaitForm
                // finds it, and the test closes it by hand.
                WatchlistForm watchlist = RunningValbeRix.WaitForm<WatchlistForm>();
                Assert.Equal("Supply water temperature", ((ExtGrid)RunningValbeRix.Field(watchlist, "extGrid")).Rows.Cast<iGRow>().Single().Cells[1].Value);
                watchlist.Close();

                rightClick(grid, input);
                // The trend item opens the attributes of the trend log that refers to this object,
                // not those of the object itself. Its reference box is filled once the device has
                // answered, hence the wait for non-empty text.
                run.Modal<ObjAttrForm>(() => item("toolStripMenuItemObjAttrFormTrend").PerformClick(), attr => {
                    var refBox = (TextBox)RunningValbeRix.Field(uc<ObjAttrTrendlogUC>(attr), "textBoxDevObjPropRef");
                    RunningValbeRix.Pump(() => refBox.Text != "", 10000, "the monitored reference is shown");
                    Assert.Equal("Device 1001, Analog input, 2, Present Value", refBox.Text);
                });

                // View > Read BDT: the all-devices list's context menu selects a row's device in the tree
                run.Modal<ReadBdtForm>(() => run.Click("toolStripMenuItemViewReadBdt"), bdt => {
                    var tree = (TreeView)RunningValbeRix.Field(bdt, "treeViewDevices");
                    var entries = (iGrid)RunningValbeRix.Field(bdt, "extGrid");
                    tree.SelectedNode = (TreeNode)RunningValbeRix.Field(bdt, "rootTreeNode");
                    RunningValbeRix.Pump(() => entries.Rows.Count > 0, 10000, "the BDT entries are read");
                    // rightClick works on any iGrid, here the dialog's own grid. It also asserts
                    // that the first entry is the only selected row, which Select in tree then
                    // acts on.
                    rightClick(entries, entries.Rows[0]);
                    var select = (ToolStripMenuItem)RunningValbeRix.Field(bdt, "toolStripMenuItemSelectInTree");
                    Assert.True(select.Enabled);
                    select.PerformClick();
                    Assert.Equal(1001, ((BACnetDevice)tree.SelectedNode.Tag).DeviceNumber);
                });

                // Binary output 1 is the reverse case: a schedule refers to it and no trend log
                // does. So only the schedule item is on, and it opens the schedule's attributes.
                rightClick(grid, row(run, BACnetObjectType.OBJECT_BINARY_OUTPUT, 1));
                Assert.False(item("toolStripMenuItemObjAttrFormTrend").Enabled);
                Assert.True(item("toolStripMenuItemObjAttrFormSchedule").Enabled);
                run.Modal<ObjAttrForm>(() => item("toolStripMenuItemObjAttrFormSchedule").PerformClick(), attr => {
                    uc<ObjAttrScheduleUC>(attr);
                    Assert.Equal("Plant schedule", ((TextBox)RunningValbeRix.Field(attr, "textBoxObjName")).Text);
                });
            });
        }

        [Fact]
        public void ScheduleAndCalendarAreShownAndOpenInTheirEditors() {
            RunningValbeRix.Run(run => {
                // the main window's schedule tab: the week of the device's weekly schedule
                run.Select(run.ObjectNode(1001, BACnetObjectType.OBJECT_SCHEDULE, 1));
                var week = run.Get<WeekCalendarUserControl>("weekCalendarUserControl");
                // dayList stays null until the weekly schedule has been read and handed to the
                // control, so its being set is the signal to go on.
                RunningValbeRix.Pump(() => RunningValbeRix.Field(week, "dayList") != null, 10000, "the weekly schedule is shown");
                Assert.Contains(run.Get<TabPage>("tabPageSchedule"), run.Get<TabControl>("tabControlProperties").TabPages.Cast<TabPage>());
                // Seven day entries come from the weekly schedule, and two special events from the
                // exception schedule.
                Assert.Equal(7, ((global::Lannonex.Data.LannonexArray<global::Lannonex.Data.Schedule.LannonexDailySchedule>)RunningValbeRix.Field(week, "dayList")).Count);
                Assert.Equal(2, ((global::Lannonex.Data.LannonexArray<global::Lannonex.Data.Schedule.LannonexSpecialEvent>)RunningValbeRix.Field(week, "specialEventList")).Count);

                // the schedule's attributes: its write buttons are off without a licence; its
                // editor opens with the device's weekly and exception schedule
                run.Modal<ObjAttrForm>(() => run.DoubleClick(run.Get<TreeView>("treeView").SelectedNode), attr => {
                    var schedule = uc<ObjAttrScheduleUC>(attr);
                    foreach (string button in new[] { "buttonWriteEffectivePeriod", "buttonWritePrioForWriting", "buttonWriteScheduleDefault", "buttonWriteListOfObjPropRefs", "buttonWritePresentValue" })
                        Assert.False(((Button)RunningValbeRix.Field(schedule, button)).Enabled, button);
                    var edit = (Button)RunningValbeRix.Field(attr, "buttonEdit");
                    // The wait is on the read property list holding WeeklySchedule, the data the
                    // editor starts from. The Edit button's state is asserted only after that.
                    RunningValbeRix.Pump(() => ((ObjAttrInfo)RunningValbeRix.Field(attr, "objAttrInfo")).PropertyList.Any(p => p.PropertyId == BACnetPropertyID.WeeklySchedule), 10000, "the schedule is read");
                    Assert.True(edit.Visible && edit.Enabled);
                    run.Modal<LannonexScheduleEditForm>(() => edit.PerformClick(), editor => {
                        var weekly = editor.GetWeeklySchedule();
                        Assert.Equal(7, weekly.Count);
                        var monday = weekly.Items[0].DaySchedule.Items;
                        // The first day's time-value entries switch at hours 6 and 22. Only the
                        // hour of each time is compared.
                        Assert.Equal(new byte[] { 6, 22 }, monday.Select(tv => tv.Time.Hour).ToArray());
                        // The exception schedule shows the same two entries as the special event
                        // list. The editor is then closed with Cancel, so nothing is written back.
                        Assert.Equal(2, editor.GetExceptionSchedule().Count);
                        ((Button)RunningValbeRix.Field(editor, "buttonCancel")).PerformClick();
                    });
                });

                // the calendar tab: the date list's days are marked in the year view
                run.Select(run.ObjectNode(1001, BACnetObjectType.OBJECT_CALENDAR, 1));
                var year = run.Get<YearCalendarUserControl>("yearCalendarUserControl");
                // The control keeps the read date list in its Tag, which is null until the
                // calendar has been read.
                RunningValbeRix.Pump(() => year.Tag != null, 10000, "the date list is shown");
                // GetMonthCells is static and lays out a month from any date list, so the days can
                // be checked without drawing. For December 2024, the active cells must be days 24,
                // 25 and 26 exactly.
                var december = YearCalendarUserControl.GetMonthCells(new DateTime(2024, 12, 1), (global::Lannonex.Data.LannonexArray<global::Lannonex.Data.Schedule.LannonexCalendarEntry>)year.Tag);
                Assert.Equal(new[] { 24, 25, 26 }, december.Where(c => c.ActiveDay).Select(c => c.Day).ToArray());

                // the calendar's editor reads the date list from the device
                run.Modal<ObjAttrForm>(() => run.DoubleClick(run.Get<TreeView>("treeView").SelectedNode), attr => {
                    var edit = (Button)RunningValbeRix.Field(attr, "buttonEdit");
                    run.Modal<LannonexCalendarForm>(() => edit.PerformClick(), editor => {
                        // The editor's grid has two rows, one for each entry of the date list.
                        Assert.Equal(2, ((iGrid)RunningValbeRix.Field(editor, "gridEntries")).Rows.Count);
                        ((Button)RunningValbeRix.Field(editor, "buttonCancel")).PerformClick();
                    });
                });
            });
        }

        [Fact]
        public void AttributesOfEveryObjectTypeShowTheDeviceValuesAndRefuseWrites() {
            RunningValbeRix.Run(run => {
                // The device node comes first, followed by every object node under each of its
                // type nodes. Each node's attribute dialog is then opened in turn.
                TreeNode device = run.Devices[0];
                var nodes = new List<TreeNode> { device };
                foreach (TreeNode type in device.Nodes)
                    nodes.AddRange(type.Nodes.Cast<TreeNode>());
                var seen = new List<string>();
                foreach (TreeNode node in nodes) {
                    // Object nodes carry a BACnetObject in Tag, and the device node carries a
                    // BACnetDevice. The device's own device object is used instead, so the same
                    // name and type checks apply to it.
                    var o = node.Tag as BACnetObject ?? ((BACnetDevice)node.Tag).BACnetDeviceObject;
                    // an object's attributes by a double-click on its node, the device's by its context menu
                    Action open = () => run.DoubleClick(node);
                    if (node == device)
                        open = () => run.TreeMenu(node, "toolStripMenuItemObjAttrForm4");
                    run.Modal<ObjAttrForm>(open, attr => {
                        // The dialog first reads the object's property list. The panel and the
                        // name are checked once that list is non-empty, and the name must match
                        // the one the scan recorded.
                        RunningValbeRix.Pump(() => ((ObjAttrInfo)RunningValbeRix.Field(attr, "objAttrInfo")).PropertyList.Count > 0, 10000, "the properties of " + o.ObjId + " are read");
                        var panel = (Control)RunningValbeRix.Field(attr, "userControl");
                        Assert.True(panel is IObjAttrUC, o.ObjId + " has its panel");
                        var name = (TextBox)RunningValbeRix.Field(attr, "textBoxObjName");
                        RunningValbeRix.Pump(() => name.Text == o.ObjName, 5000, "the name of " + o.ObjId);
                        // The panel type from each dialog is collected, so the end of the test can
                        // check that the schedule, calendar and trend log panels were all reached.
                        seen.Add(panel.GetType().Name);
                        switch (o.ObjId.Type) {
                            // Analog output: its priority array grid has 16 rows, one for each
                            // BACnet command priority.
                            case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                                // priority array, status flags; writing the present value is refused
                                Assert.Equal(16, ((iGrid)RunningValbeRix.Field(RunningValbeRix.Field(panel, "priorityArrayUC"), "extGrid")).Rows.Count);
                                // Status flags are shown enabled, while the present value's write
                                // button stays off without the licence.
                                Assert.True(((GroupBox)RunningValbeRix.Field(RunningValbeRix.Field(panel, "propStatusFlagsUC"), "groupBox")).Enabled);
                                Assert.False(((Button)RunningValbeRix.Field(RunningValbeRix.Field(panel, "presentValuePriorityUC"), "buttonWrite")).Enabled);
                                // the "..." of priority 1 opens its dialog; the objects after this one open as well
                                var view = (DataGridView)RunningValbeRix.Field(RunningValbeRix.Field(RunningValbeRix.Field(panel, "priorityArrayUC"), "extGrid"), "view");
                                // Column 1, row 0 is where the "..." of priority 1 lies. The click
                                // is put 2 pixels inside its right edge and 5 below its top: in
                                // cell coordinates for the cell event, and in grid coordinates for
                                // the mouse event.
                                var cell = view.GetCellDisplayRectangle(1, 0, false);
                                // OnCellMouseClick is raised directly, so no real mouse is needed.
                                // The empty callback asserts nothing; it is enough that the dialog
                                // opened and Modal closed it.
                                run.Modal<SetSinglePriorityValueForm>(() => RunningValbeRix.Invoke(view, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(1, 0, cell.Width - 2, 5, new MouseEventArgs(MouseButtons.Left, 1, cell.Right - 2, cell.Top + 5, 0))), single => { });
                                break;
                            case BACnetObjectType.OBJECT_BINARY_INPUT:
                                // the device's reverse polarity
                                RunningValbeRix.Pump(() => ((GroupBox)RunningValbeRix.Field(panel, "groupBoxPolarity")).Enabled, 5000, "the polarity is shown");
                                Assert.True(((RadioButton)RunningValbeRix.Field(panel, "radioButtonPolarityReverse")).Checked);
                                Assert.False(((RadioButton)RunningValbeRix.Field(panel, "radioButtonPolarityNormal")).Checked);
                                break;
                            case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                                // the recipient list: one destination, device 99998
                                var recipients = (iGrid)RunningValbeRix.Field(panel, "extGridRecipientList");
                                Assert.Equal(1, recipients.Rows.Count);
                                // Column 9 of the single recipient row holds the destination text,
                                // which must contain the device number.
                                Assert.Contains("99998", recipients.Cells[0, 9].Value.ToString());
                                break;
                            case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                                // the monitored object property reference
                                Assert.Contains("Analog input, 2", ((TextBox)RunningValbeRix.Field(panel, "textBoxObjPropRef")).Text);
                                break;
                            case BACnetObjectType.OBJECT_DEVICE:
                                // character strings, the local date
                                Assert.Equal("Example Controls", ((PropTextBoxUC)RunningValbeRix.Field(panel, "textBoxUCVendorName")).GetText());
                                Assert.Contains("2024", ((PropTextBoxUC)RunningValbeRix.Field(panel, "textBoxUCLocalDate")).GetText());
                                break;
                        }
                    });
                }
                // Without these checks, a device lacking one of these object types would let the
                // loop pass without ever opening its panel.
                Assert.Contains("ObjAttrScheduleUC", seen);
                Assert.Contains("ObjAttrCalendarUC", seen);
                Assert.Contains("ObjAttrTrendlogUC", seen);
            });
        }

        [Fact]
        public void PlausibilityMenuStaysOffWithoutItsLicenceFlag() {
            RunningValbeRix.Run(run => {
                // the scan found a device: the menu's own check is then the licence flag alone
                Assert.False(run.Get<ToolStripMenuItem>("toolStripMenuItemPlausibility").Enabled);
                Assert.True(run.Get<ToolStripButton>("toolStripButtonEventViewer").Enabled);
            });
        }
    }
}
