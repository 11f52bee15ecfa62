/*
 * Drives a rescan from the toolbar and another from the Scan node's context menu, then checks that
 * Refresh shows a value written to the device from outside the program. Each rescan goes through
 * RunningValbeRix.Scan, which answers the scan wizard. Comparing node references shows that the
 * device tree was rebuilt. The write is sent straight from the test, so the grid can only show the
 * new value after Refresh reads the objects again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ALROREN.Controls;
using BACnet.Access;
using BACnet.ServiceModel.Requests;
using BACnet.Types;
using TenTec.Windows.iGridLib;
using Xunit;

namespace ValbeRix.Tests.ValbeRix.Jobs {
    /// <summary>
    /// Job 3 from the toolbar and the Scan node's context menu: Scan runs the scan of its menu item
    /// again; Refresh reads the selected object type's objects anew.
    /// </summary>
    public class ScanAndRefreshTests {
        [Fact]
        public void ToolbarScanRescansAndRefreshShowsTheDevicesNewValue() {
            RunningValbeRix.Run(run => {
                TreeNode scanned = run.Devices.Single();
                run.Scan(() => run.Get<ToolStripButton>("toolStripButtonScan").PerformClick());
                // A rescan replaces the device nodes instead of updating them, so the reference
                // kept from before differs from the new single node.
                Assert.NotSame(scanned, run.Devices.Single());
                // Extras Scan, the Scan node's context menu
                scanned = run.Devices.Single();
                run.Scan(() => run.TreeMenu((TreeNode)RunningValbeRix.Field(run.Form, "scanTreeNode"), "toolStripMenuItemExtrasScan2"));
                Assert.NotSame(scanned, run.Devices.Single());

                TreeNode av1 = run.ObjectNode(1001, BACnetObjectType.OBJECT_ANALOG_VALUE, 1);
                // Selecting the parent type node fills the objects grid with that type's objects.
                run.Select(av1.Parent);
                var grid = run.Get<ExtGrid>("extGridObjectsDefault");
                // A function rather than a row, so each call searches the grid again and still
                // finds the row if Refresh replaces it.
                Func<iGRow> row = () => grid.Rows.Cast<iGRow>().First(r => ((BACnetObject)r.Tag).ObjId.InstNum == 1);
                RunningValbeRix.Pump(() => grid.Rows.Count > 0, 10000, "the analog values are listed");
                // Precondition: without it, the final wait could pass without Refresh having done
                // anything.
                Assert.DoesNotContain(row().Cells.Cast<iGCell>(), c => Convert.ToString(c.Value).StartsWith("61.5"));

                // another client commands the value on the device
                var device = (BACnetDevice)run.Devices[0].Tag;
                var write = new BACnetWritePropertyRequest(new BACnetAddress(device.Address), new BACnetObjectID(BACnetObjectType.OBJECT_ANALOG_VALUE, 1),
                    BACnetPropertyID.PresentValue, new BACnetPropContents(BACnetDataType.BACDT_REAL, 61.5));
                write.Info.Priority = 8;
                var written = write.ExecuteAsync();
                // The write completes asynchronously, so the UI thread keeps pumping messages
                // until the task ends.
                RunningValbeRix.Pump(() => written.IsCompleted, 10000, "the write");
                Assert.True(written.Result.Succeeded);

                run.Get<ToolStripButton>("toolStripButtonRefresh").PerformClick();
                // StartsWith lets the check pass whatever units or digits the grid appends after
                // the value.
                RunningValbeRix.Pump(() => row().Cells.Cast<iGCell>().Any(c => Convert.ToString(c.Value).StartsWith("61.5")), 10000, "the new value is shown");
            });
        }
    }
}
