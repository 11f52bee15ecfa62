using System;
using System.Linq;
using System.Windows.Forms;
using ALROREN.Controls;
using BACnet.Types;
using TenTec.Windows.iGridLib;
using Xunit;

namespace ValbeRix.Tests.ValbeRix.Jobs {
    /// <summary>
    /// Alarms and events: the time stamps of an object's transitions in its attributes and in the
    /// event viewer (the acknowledge items' licence gate is checked with the grid's context menu).
    /// </summary>
    public class AlarmEventTests {
        [Fact]
        public void EventTimeStampsOfAnObjectInAlarmAreShown() {
            RunningValbeRix.Run(run => {
                // the attributes of the input in alarm: the event time stamps of its transitions in their
                // dialog (to-offnormal a date-time, to-fault a sequence number, to-normal a time:
                // stubs/bacstack/devices.txt)
                run.Modal<ObjAttrForm>(() => run.DoubleClick(run.ObjectNode(1001, BACnetObjectType.OBJECT_ANALOG_INPUT, 2)), attr => {
                    var button = (Button)RunningValbeRix.Field(RunningValbeRix.Field(RunningValbeRix.Field(attr, "userControl"), "buttonUCEventTimeStamps"), "button");
                    RunningValbeRix.Pump(() => button.Enabled, 10000, "the event time stamps are read");
                    run.Modal<EventTimeStampsForm>(() => button.PerformClick(), stamps => {
                        var rows = ((iGrid)RunningValbeRix.Field(stamps, "extGrid")).Rows.Cast<iGRow>()
                            .Select(r => string.Join("|", r.Cells.Cast<iGCell>().Skip(1).Select(c => Convert.ToString(c.Value)))).ToArray();
                        Assert.Equal(new[] { "||{Monday, 15.01.2024, 08:30:00.00}", "|17|", "06:15:00.00||" }, rows);
                    });
                });
            });
        }

        [Fact]
        public void EventViewerListsTheEventsOfDevicesThatServeEventInformation() {
            RunningValbeRix.Run(run => {
                run.Click("toolStripMenuItemViewEventViewer");
                var viewer = RunningValbeRix.WaitForm<EventViewerForm>();
                try {
                    var tree = (TreeView)RunningValbeRix.Field(viewer, "treeViewDevices");
                    var grid = (ExtGrid)RunningValbeRix.Field(viewer, "extGridEvents");
                    RunningValbeRix.Pump(() => tree.Nodes.Count == 1 && tree.Nodes[0].Nodes.Count == 1 && tree.IsHandleCreated, 10000, "the scanned device is listed");
                    DateTime shown = DateTime.Now.AddMilliseconds(500);
                    RunningValbeRix.Pump(() => DateTime.Now > shown, 5000, "the viewer is drawn");
                    // all devices: the one event of device 1001 (the analog input above its limit)
                    tree.SelectedNode = tree.Nodes[0];
                    RunningValbeRix.Pump(() => grid.Rows.Count > 0, 10000, "its events are listed");
                    Assert.Equal(1, grid.Rows.Count);
                    // with the time stamps of its transitions
                    Assert.Equal(new[] { "{Monday, 15.01.2024, 08:30:00.00}", "17", "06:15:00.00" }, grid.Rows[0].Cells.Cast<iGCell>().Skip(4).Take(3).Select(c => Convert.ToString(c.Value)));
                } finally {
                    viewer.Close();
                }
            });
        }
    }
}
