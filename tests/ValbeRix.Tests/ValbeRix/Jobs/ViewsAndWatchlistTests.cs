/*
 * Runs the main window's View menu windows and its watchlist commands after the startup scan, and
 * checks what each one shows. Each view is opened through its menu item by Click and answered by
 * Modal, which runs the checks while the window is open and then closes it. The grid helper waits
 * for views whose rows arrive from device reads. The network port and structured view tests first
 * open an object's attribute window by double-clicking its tree node, then open further windows
 * from inside it. The watchlist test follows one file on disk through creation, filling, reopening
 * and deletion, answering its dialogs with OnDialog handlers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALROREN.Controls;
using BACnet.Types;
using TenTec.Windows.iGridLib;
using Xunit;

namespace ValbeRix.Tests.ValbeRix.Jobs {
    /// <summary>
    /// Views (cross references, device address bindings, BDT, FDT, vendor list, known devices,
    /// router and VMAC entries) and watchlists (new, add an object, show, delete; the structured
    /// view's member values), after a scan of the stand-in devices.
    /// </summary>
    public class ViewsAndWatchlistTests {
        /// <summary>
        /// Opens a view through its menu item and runs the checks on it; Modal fails the test if a
        /// window of type T never appears.
        /// </summary>
        private static void view<T>(RunningValbeRix run, string item, Action<T> inside) where T : Form {
            run.Modal<T>(() => run.Click(item), inside);
        }

        /// <summary>
        /// Waits for at least the given number of rows, because some views fill their grids only
        /// after reading the device. Using &gt;= means extra rows do not cause a timeout.
        /// </summary>
        private static ExtGrid grid(Form f, int rows) {
            var g = (ExtGrid)RunningValbeRix.Field(f, "extGrid");
            RunningValbeRix.Pump(() => g.Rows.Count >= rows, 10000, f.GetType().Name + " rows");
            return g;
        }

        [Fact]
        public void CrossReferencesAndAddressBindingsShowTheScannedDevice() {
            RunningValbeRix.Run(run => {
                view<CrossRefForm>(run, "toolStripMenuItemViewCrossRef", f => {
                    // Single fails unless the cross reference tree holds exactly one device node.
                    TreeNode device = ((TreeView)RunningValbeRix.Field(f, "treeView")).Nodes.Cast<TreeNode>().Single();
                    Assert.StartsWith("[1001]", device.Text);
                    // the schedule refers to the pump and the plant enable, the event enrollment to the supply temperature
                    Assert.Contains("Schedule", device.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Contains("Event enrollment", device.Nodes.Cast<TreeNode>().Select(n => n.Text));
                });
                view<DeviceAddressBindingsForm>(run, "toolStripMenuItemViewDeviceAddressBindings", f => {
                    TreeNode device = ((TreeView)RunningValbeRix.Field(f, "treeView")).Nodes.Cast<TreeNode>().Single();
                    Assert.StartsWith("[1001]", device.Text);
                    // The scanned device's own binding list holds exactly one entry.
                    Assert.Equal("[2002]  127.0.0.1:47810", device.Nodes.Cast<TreeNode>().Single().Text);
                });
            });
        }

        [Fact]
        public void BdtAndFdtAreReadFromTheDevice() {
            RunningValbeRix.Run(run => {
                view<ReadBdtForm>(run, "toolStripMenuItemViewReadBdt", f => {
                    var g = grid(f, 2);
                    // Sorting makes both checks independent of the order in which the table
                    // entries arrive.
                    Assert.Equal(new[] { "47809", "47812" }, g.Rows.Cast<iGRow>().Select(r => r.Cells[5].Value.ToString()).OrderBy(p => p));
                    Assert.Equal(new[] { "255.255.255.000", "255.255.255.255" }, g.Rows.Cast<iGRow>().Select(r => (string)r.Cells[6].Value).OrderBy(m => m));
                });
                view<ReadFdtForm>(run, "toolStripMenuItemViewReadFdt", f => {
                    iGRow row = grid(f, 1).Rows.Cast<iGRow>().Single();
                    // Convert accepts whatever numeric type the cell holds, where a cast to int
                    // would need exactly int.
                    Assert.Equal(1001, Convert.ToInt32(row.Cells[0].Value));
                    Assert.Equal("47811", row.Cells[5].Value.ToString());
                    Assert.Equal("300", row.Cells[6].Value.ToString());
                });
            });
        }

        [Fact]
        public void VendorListShowsTheVendorsSortedAndKnownDevicesTheScannedOnes() {
            RunningValbeRix.Run(run => {
                view<VendorListForm>(run, "toolStripMenuItemViewVendorList", f => {
                    var g = (ExtGrid)RunningValbeRix.Field(f, "extGrid");
                    // Every vendor of the main window's list gets one row.
                    Assert.Equal(run.Form.BACVendorList.Count, g.Rows.Count);
                    var ids = g.Rows.Cast<iGRow>().Select(r => (int)r.Cells[0].Value).ToList();
                    // Comparing the ids with their sorted copy checks that the rows are in
                    // ascending order.
                    Assert.Equal(ids.OrderBy(i => i), ids);
                    Assert.Contains(g.Rows.Cast<iGRow>(), r => (int)r.Cells[0].Value == 260);
                });
                // the layout saved on closing is the one the next opening restores
                string layout = run.Form.PrjSettings.VendorListGridColumns;
                // An empty check still opens and closes the window, which is what restores and
                // then saves the layout.
                view<VendorListForm>(run, "toolStripMenuItemViewVendorList", f => { });
                Assert.Equal(layout, run.Form.PrjSettings.VendorListGridColumns);
                view<BACnet.UI.KnownDevicesForm>(run, "toolStripMenuItemViewKnownDevices", f => {
                    // The known devices list counts two devices, although the scan tree holds one;
                    // the label must agree with the grid.
                    Assert.Equal(2, ((iGrid)RunningValbeRix.Field(f, "iGrid")).Rows.Count);
                    Assert.Equal("2", ((Label)RunningValbeRix.Field(f, "labelDeviceCount")).Text);
                });
            });
        }

        /// <summary>
        /// Depth-first search for the first control of type T that also matches. Unlike Find, it
        /// keeps searching below a T that fails the predicate.
        /// </summary>
        private static T control<T>(Control parent, Func<T, bool> match) where T : Control {
            foreach (Control c in parent.Controls) {
                var found = c as T;
                if (found != null && match(found))
                    return found;
                found = control(c, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Flattens a grid into text for substring checks and failure messages: cells joined by
        /// ";", rows by " | ".
        /// </summary>
        private static string cells(ExtGrid g) {
            return string.Join(" | ", g.Rows.Cast<iGRow>().Select(r => string.Join(";", r.Cells.Cast<iGCell>().Select(c => Convert.ToString(c.Value)))));
        }

        [Fact]
        public void RouterAndVmacEntriesOfTheNetworkPortAreShown() {
            RunningValbeRix.Run(run => {
                run.Modal<ObjAttrForm>(() => run.DoubleClick(run.ObjectNode(1001, BACnetObjectType.OBJECT_NETWORK_PORT, 1)), attr => {
                    // the IPv6 port's tab: routing table and VMAC table buttons
                    Func<int, Button> table = id => {
                        Button b = null;
                        RunningValbeRix.Pump(() => {
                            // Property 429 is accepted on any tab. For 428, only a button whose
                            // name contains Ipv6 qualifies, which picks the IPv6 port's routing
                            // table.
                            var uc = control<PropButtonUC>(attr, p => (int)p.PropertyId == id && (id == 429 || p.Name.Contains("Ipv6")));
                            // The button counts as ready only when it is enabled. b is assigned
                            // inside the condition, so it holds the found button when Pump
                            // returns.
                            return uc != null && (b = (Button)RunningValbeRix.Field(uc, "button")).Enabled;
                        }, 10000, "table " + id + " read");
                        // the user opens the port's tab first
                        Control page = b;
                        // Climbs from the button through its parents to the tab page that holds
                        // it.
                        while (!(page is TabPage))
                            page = page.Parent;
                        ((TabControl)page.Parent).SelectedTab = (TabPage)page;
                        return b;
                    };
                    run.Modal<RouterEntriesForm>(() => table(428).PerformClick(), f => {
                        var g = (ExtGrid)RunningValbeRix.Field(f, "extGrid");
                        Assert.Equal(1, g.Rows.Count);
                        // cells joins values with ";", so ";5" matches a cell starting with 5. The
                        // prepended ";" lets the very first cell match as well.
                        Assert.Contains(";5", ";" + cells(g));
                        // Upper-casing the text and turning spaces and colons into hyphens lets
                        // the check match however the grid formats the address.
                        Assert.Contains("00-07-D2", cells(g).ToUpper().Replace(" ", "-").Replace(":", "-"));
                    });
                    run.Modal<VmacEntriesForm>(() => table(429).PerformClick(), f => {
                        var g = (ExtGrid)RunningValbeRix.Field(f, "extGrid");
                        Assert.Equal(1, g.Rows.Count);
                        Assert.Contains("BA-C2", cells(g).ToUpper().Replace(" ", "-").Replace(":", "-"));
                    });
                });
            });
        }

        [Fact]
        public void StructuredViewListsItsMembersWithTheirValues() {
            RunningValbeRix.Run(run => {
                run.Modal<ObjAttrForm>(() => run.DoubleClick(run.ObjectNode(1001, BACnetObjectType.OBJECT_STRUCTURED_VIEW, 1)), attr => {
                    var uc = RunningValbeRix.Find<ObjAttrStructuredViewUC>(attr);
                    var tree = (TreeView)RunningValbeRix.Field(RunningValbeRix.Field(uc, "structuredViewTreeViewUC"), "treeView");
                    TreeNode root = tree.Nodes.Cast<TreeNode>().Single();
                    Assert.Contains("Boiler plant view", root.Text);
                    Assert.Equal(4, root.Nodes.Count);
                    Assert.Contains("Outside air temperature", root.Nodes[0].Text);
                    Assert.Contains("(Pump)", root.Nodes[2].Text);
                    // The root node is selected before the values button is pressed.
                    tree.SelectedNode = root;
                    ((Button)RunningValbeRix.Field(uc, "buttonObjectsValues")).PerformClick();
                    // Waited for with WaitForm instead of Modal. It is closed in finally, so it
                    // never stays open after a failed check.
                    var list = RunningValbeRix.WaitForm<StructuredViewWatchlistForm>();
                    try {
                        var g = (ExtGrid)RunningValbeRix.Field(list, "extGrid");
                        // The member values are read after the rows appear, so the test waits for
                        // a known value to show up.
                        RunningValbeRix.Pump(() => cells(g).Contains("7.5"), 10000, "the members' values: " + cells(g));
                        Assert.Contains("Outside air temperature", cells(g));
                    } finally {
                        list.Close();
                    }
                });
            });
        }

        /// <summary>Presses the button of a message box (Mono's MessageBoxForm) with the given text.</summary>
        private static bool press(Form f, string text) {
            // An & marks a keyboard mnemonic in button texts, so it is removed before comparing.
            var button = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == text);
            if (button == null)
                return false;
            button.PerformClick();
            return true;
        }

        [Fact]
        public void WatchlistIsCreatedFilledShownAndDeleted() {
            RunningValbeRix.Run(run => {
                // Deleting a leftover file first keeps the existence check below from passing on
                // an earlier run's file.
                string file = Path.Combine(run.Form.PrjInfo.GetWatchlistPath(), "Plant.xml");
                if (File.Exists(file))
                    File.Delete(file);
                // Extras > Watchlist > New: the name is asked for, the empty watchlist is shown
                run.OnDialog(f => {
                    if (!(f is WatchlistNewForm))
                        return false;
                    ((TextBox)RunningValbeRix.Field(f, "textBoxName")).Text = "Plant";
                    // press returns false when there is no OK button, so the window is then left
                    // to the other handlers.
                    return press(f, "OK");
                });
                run.Click("toolStripMenuItemExtrasWatchlistNew");
                WatchlistForm shown = RunningValbeRix.WaitForm<WatchlistForm>();
                // The new watchlist is saved to disk as soon as it is created, before any object
                // is added.
                Assert.True(File.Exists(file));
                Assert.Equal(0, ((ExtGrid)RunningValbeRix.Field(shown, "extGrid")).Rows.Count);
                shown.Close();

                // context menu of the tree: add to watchlist (the watchlist picked), shown with the object's value
                run.OnDialog(f => {
                    if (!(f is WatchlistSelectForm))
                        return false;
                    ((ListBox)RunningValbeRix.Field(f, "listBox")).SelectedItem = "Plant";
                    return press(f, "OK");
                });
                run.TreeMenu(run.ObjectNode(1001, BACnetObjectType.OBJECT_ANALOG_INPUT, 1), "toolStripMenuItemAddToWatchlist");
                shown = RunningValbeRix.WaitForm<WatchlistForm>();
                var g = (ExtGrid)RunningValbeRix.Field(shown, "extGrid");
                iGRow row = g.Rows.Cast<iGRow>().Single();
                Assert.Equal("Outside air temperature", row.Cells[1].Value);
                // The value is read asynchronously, so the cell stays null until the read
                // completes.
                RunningValbeRix.Pump(() => row.Cells[4].Value != null, 10000, "the value is read");
                Assert.StartsWith("7.5", (string)row.Cells[4].Value);
                shown.Close();

                // Extras > Watchlist > Show: the saved watchlist comes back with its object
                run.Click("toolStripMenuItemExtrasWatchlistShow");
                shown = RunningValbeRix.WaitForm<WatchlistForm>();
                Assert.Equal("Outside air temperature", ((ExtGrid)RunningValbeRix.Field(shown, "extGrid")).Cells[0, 1].Value);
                shown.Close();
                // Lets the close be processed before the next menu command runs.
                Application.DoEvents();

                // Extras > Watchlist > Delete, confirmed
                run.OnDialog(f => RunningValbeRix.MessageText(f).Contains("Plant") && press(f, "Yes"));
                run.Click("toolStripMenuItemExtrasWatchlistDelete");
                // The file is already gone when Click returns, so the confirmation was answered
                // during the click itself.
                Assert.False(File.Exists(file));
            });
        }
    }
}
