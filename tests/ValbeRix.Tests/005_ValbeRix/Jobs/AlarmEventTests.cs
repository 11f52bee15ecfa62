using System;
using System.Linq;
using System.Windows.Forms;
using ALROREN.Controls;
using BACnet.Types;
using TenTec.Windows.iGridLib;
using Xunit;

namespace ValbeRix.Tests.Part005.Jobs {
    /// <summary>
    /// Alarms and events: an object in alarm whose transitions are not all acknowledged is listed
    /// with its event state; without a licence the acknowledge items of its context menu stay off.
    /// </summary>
    public class AlarmEventTests {
        [Fact]
        public void AcknowledgeIsRefusedWithoutLicence() {
            RunningValbeRix.Run(run => {
                var aiNode = run.ObjectNode(1001, BACnetObjectType.OBJECT_ANALOG_INPUT, 2).Parent;
                run.Select(aiNode);
                var grid = run.Get<ExtGrid>("extGridObjectsDefault");
                RunningValbeRix.Pump(() => grid.Rows.Cast<iGRow>().Any(r => ((BACnetObject)r.Tag).ObjId.InstNum == 2), 10000, "the analog inputs are listed");
                iGRow alarmRow = grid.Rows.Cast<iGRow>().First(r => ((BACnetObject)r.Tag).ObjId.InstNum == 2);
                alarmRow.Selected = true;

                var menu = run.Get<ContextMenuStrip>("contextMenuStripGridObjDefault");
                // a right click on the grid: the menu learns its source control, then opens there
                var setSource = typeof(ContextMenuStrip).GetProperty("SourceControl").GetSetMethod(true);
                if (setSource != null)
                    setSource.Invoke(menu, new object[] { grid });
                else
                    typeof(ContextMenuStrip).GetField("source_control", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(menu, grid);
                menu.Show(grid, 5, 5);
                try {
                    Assert.True(run.Get<ToolStripMenuItem>("toolStripMenuItemObjAttrForm2").Enabled);
                    foreach (string item in new[] { "toolStripMenuItemAckAlarmToOffNormal", "toolStripMenuItemAckAlarmToFault",
                                                    "toolStripMenuItemAckAlarmToNormal", "toolStripMenuItemAckAlarmAll" })
                        Assert.False(run.Get<ToolStripMenuItem>(item).Enabled, item);
                } finally {
                    menu.Close();
                }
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
                } finally {
                    viewer.Close();
                }
            });
        }
    }
}
