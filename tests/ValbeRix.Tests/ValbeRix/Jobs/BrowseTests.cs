/*
 * Runs the program after a scan and checks that choosing nodes in the main window's tree brings up
 * the expected grid, filled. Most checks go through rowsShown, which selects a node, asserts that
 * the named grid is visible and returns its row count. Grids for object nodes are filled only
 * after the device answers, so those nodes are selected with the runner's Select and the grid is
 * polled with Pump before it is read. Midway, a separate write request changes the gas meter's low
 * limit, so the limits overview must show the value the device holds after that write, not the
 * scanned one.
 */
using System.Linq;
using BACnet.Access;
using BACnet.ServiceModel.Requests;
using BACnet.Types;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Xunit;

namespace ValbeRix.Tests.ValbeRix.Jobs
{
    /// <summary>Job 4: after a scan, the tree's overview, device and object-type nodes show their grids filled.</summary>
    public class BrowseTests
    {
        /// <summary>
        /// Selecting the node is what switches the main window to that node's grid. The count is
        /// taken at once, without waiting, so callers use this only for grids that are filled by
        /// the selection itself.
        /// </summary>
        private static int rowsShown(MainForm form, TreeNode node, string grid)
        {
            ((TreeView)RunningValbeRix.Field(form, "treeView")).SelectedNode = node;
            var g = (iGrid)RunningValbeRix.Field(form, grid);
            Assert.True(g.Visible, grid + " shown for " + node.Text);
            return g.Rows.Count;
        }

        [Fact]
        public void ScannedDeviceIsBrowsedThroughTreeAndGrids()
        {
            RunningValbeRix.Run(run =>
            {
                var form = run.Form;
                var bacnet = (TreeNode)RunningValbeRix.Field(form, "bacnetTreeNode");
                // The BACnet node's first child holds the overview pages and its second holds the
                // device pages. The indices below pick pages by their position, so reordering
                // these children changes which grid each assertion reaches.
                TreeNode overview = bacnet.Nodes[0], devices = bacnet.Nodes[1];
                Assert.Equal(3, rowsShown(form, overview.Nodes[0], "extGridOverviewGeneral"));
                // the object types overview names every standard type (Access door is 30)
                rowsShown(form, overview.Nodes[1], "extGridOverviewObjTypes");
                // The first column must hold type names. A type shown only by its number would
                // fail the all-digits check below.
                var typeNames = ((iGrid)RunningValbeRix.Field(form, "extGridOverviewObjTypes")).Rows.Cast<iGRow>().Select(r => (string)r.Cells[0].Value).ToList();
                Assert.Contains("Access door", typeNames);
                Assert.DoesNotContain(typeNames, n => n.All(char.IsDigit));
                Assert.Equal(1, rowsShown(form, overview.Nodes[3], "extGridOverviewDevices"));
                Assert.Equal(1, rowsShown(form, overview.Nodes[4], "extGridOverviewVendors"));
                Assert.Equal(1, rowsShown(form, overview.Nodes[5], "extGridOverviewAddr"));
                Assert.Equal(1, rowsShown(form, devices.Nodes[0], "extGridDevicesVersion"));
                Assert.Equal(1, rowsShown(form, devices.Nodes[2], "extGridDevicesServices"));
                Assert.Equal(1, rowsShown(form, devices.Nodes[4], "extGridDevicesDateTime"));
                // the limits overview follows the gas meter's unsigned limits: another client raises
                // its low limit, and the object's properties are read again when it is selected
                var write = new BACnetWritePropertyRequest(new BACnetAddress(((BACnetDevice)run.Devices[0].Tag).Address), new BACnetObjectID(BACnetObjectType.OBJECT_ACCUMULATOR, 1),
                    BACnetPropertyID.LowLimit, new BACnetPropContents(BACnetDataType.Unsigned, 20));
                // The request runs apart from the window. Pump keeps the message loop going until
                // the task completes, and Result is read only after that.
                var written = write.ExecuteAsync();
                RunningValbeRix.Pump(() => written.IsCompleted, 10000, "the write");
                Assert.True(written.Result.Succeeded);
                run.Select(run.ObjectNode(1001, BACnetObjectType.OBJECT_ACCUMULATOR, 1));
                var meterProperties = (iGrid)RunningValbeRix.Field(form, "extGridProperties");
                // The properties grid filling is the sign that the read has finished. Only after
                // that is the overview opened and the meter's row looked up.
                RunningValbeRix.Pump(() => meterProperties.Rows.Count > 0, 10000, "the gas meter's properties are read");
                rowsShown(form, overview.Nodes.Cast<TreeNode>().Last(), "extGridOverviewSwGwNc");
                // Single fails if no row, or more than one row, is named Gas meter. The limits are
                // compared as boxed doubles, so the cells must hold double values even though the
                // write sent an Unsigned.
                var meter = ((iGrid)RunningValbeRix.Field(form, "extGridOverviewSwGwNc")).Rows.Cast<iGRow>().Single(r => (string)r.Cells["ObjName"].Value == "Gas meter");
                Assert.Equal(20.0, meter.Cells["LowLimit"].Value);
                Assert.Equal(100000.0, meter.Cells["HighLimit"].Value);

                // The scan node lists the devices found as well. Its first child is device 1001,
                // whose text begins with the number in brackets.
                TreeNode device = ((TreeNode)RunningValbeRix.Field(form, "scanTreeNode")).Nodes[0];
                Assert.StartsWith("[1001]", device.Text);
                TreeNode analogInputs = device.Nodes.Cast<TreeNode>().First(n => n.Text == "Analog input");
                // The default object grid has one row per analog input node, so the node count and
                // the row count must match. Cells[1, 1] is row index 1, column 1, which holds that
                // object's name.
                Assert.Equal(analogInputs.Nodes.Count, rowsShown(form, analogInputs, "extGridObjectsDefault"));
                Assert.Equal("Supply water temperature", ((iGrid)RunningValbeRix.Field(form, "extGridObjectsDefault")).Cells[1, 1].Value);
                // the notification class grid: Ack Required of class 1 is to-offnormal and to-fault
                run.Select(run.ObjectNode(1001, BACnetObjectType.OBJECT_NOTIFICATION_CLASS, 1).Parent);
                var classes = (iGrid)RunningValbeRix.Field(form, "extGridObjectsNotificationClassAssigned");
                RunningValbeRix.Pump(() => (string)classes.Cells[0, 4].Value != "", 10000, "Ack Required is read");
                Assert.Equal(new[] { "True", "True", "False" }, new[] { 4, 5, 6 }.Select(c => (string)classes.Cells[0, c].Value));
                // the property grid of one object names each property (the standard texts)
                run.Select(run.ObjectNode(1001, BACnetObjectType.OBJECT_ANALOG_INPUT, 1));
                var properties = (iGrid)RunningValbeRix.Field(form, "extGridProperties");
                RunningValbeRix.Pump(() => properties.Rows.Count > 0, 10000, "the properties are read");
                var names = properties.Rows.Cast<iGRow>().Select(r => (string)r.Cells[1].Value).ToList();
                Assert.Contains("Present Value", names);
                Assert.Contains("COV Increment", names);
                // Schedule, calendar and trend log each have a grid of their own. Only the type
                // nodes the device has are checked, and each is expected to hold one object.
                foreach (TreeNode type in device.Nodes)
                {
                    if (type.Text == "Schedule") Assert.Equal(1, rowsShown(form, type, "extGridObjectsSchedule"));
                    if (type.Text == "Calendar") Assert.Equal(1, rowsShown(form, type, "extGridObjectsCalendar"));
                    if (type.Text == "Trendlog") Assert.Equal(1, rowsShown(form, type, "extGridObjectsTrendlog"));
                }
            });
        }
    }
}
