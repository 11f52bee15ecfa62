/*
 * Runs the File exports, Edit > Find/Replace and the history snapshot end to end against the
 * scanned device 1001 through RunningValbeRix, which starts the program, hands forms to OnDialog
 * handlers and pumps messages until a condition holds. Message boxes, file dialogs and the object
 * wizard are answered by handlers registered before the click that opens them; each handler
 * returns false for forms it does not handle. Before some steps a BACnet WriteProperty changes the
 * device so that the export or the history comparison shows the change. Files go to a fresh
 * temporary folder deleted in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALROREN.Controls;
using BACnet.Access;
using BACnet.ServiceModel.Requests;
using BACnet.Types;
using BACnet.UI;
using Lannonex.Data;
using TenTec.Windows.iGridLib;
using Xunit;

namespace ValbeRix.Tests.ValbeRix.Jobs {
    /// <summary>
    /// Exports (File > Create EDE, File > CSV export, File > Print), Edit > Find/Replace and the
    /// history (save a snapshot of the scan, load it, compare it with the live scan) on the
    /// scanned stand-in device 1001.
    /// </summary>
    public class ExportFindHistoryTests {
        /// <summary>
        /// The folder name carries a GUID in N format (32 hex digits, no dashes), so no two runs
        /// share a folder; the caller deletes it.
        /// </summary>
        private static string newFolder() {
            string dir = Path.Combine(Path.GetTempPath(), "ValbeRixJobs_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Message boxes are closed as they come (their answer given), their texts kept.</summary>
        private static List<string> answerMessages(RunningValbeRix run, DialogResult answer = DialogResult.OK) {
            // The list is returned live: the handler keeps appending as later message boxes close,
            // so callers count it after the action.
            var texts = new List<string>();
            run.OnDialog(f => {
                string text = RunningValbeRix.MessageText(f);
                // A form without message text is not answered here; returning false leaves it to
                // another handler.
                if (text == "")
                    return false;
                texts.Add(text);
                // The answer is set before Close so that the code which opened the box sees that
                // result.
                f.DialogResult = answer;
                f.Close();
                return true;
            });
            return texts;
        }

        /// <summary>A file dialog (Mono shows it as a form of its own) is given the path and confirmed.</summary>
        private static void answerFileDialog(RunningValbeRix run, string path) {
            run.OnDialog(f => {
                // Only forms whose type is named DialogForm are taken; the file dialog itself is
                // read from that form's owner field.
                if (f.GetType().Name != "DialogForm")
                    return false;
                var dialog = RunningValbeRix.Field(f, "owner");
                ((ComboBox)RunningValbeRix.Field(dialog, "fileNameComboBox")).Text = path;
                ((Button)RunningValbeRix.Field(dialog, "openSaveButton")).PerformClick();
                return true;
            });
        }

        /// <summary>
        /// The parent of analog input 1 is the tree node grouping the device's analog inputs.
        /// </summary>
        private static TreeNode analogInputs(RunningValbeRix run) {
            return run.ObjectNode(1001, BACnetObjectType.OBJECT_ANALOG_INPUT, 1).Parent;
        }

        [Fact]
        public void CreateEdeWritesTheDevicesObjects() {
            string dir = newFolder();
            try {
                RunningValbeRix.Run(run => {
                    var messages = answerMessages(run);
                    // Guards the devices page so that its refresh is pressed a single time; later
                    // calls fall through to Next.
                    bool refreshed = false;
                    // Each call acts on the wizard page that is visible: the scan box on the range
                    // page, one refresh on the devices page, Next while it is shown and enabled,
                    // then folder, name and the four CSV options before Finish.
                    run.OnDialog(f => {
                        if (!(f is BACnetObjectWizardForm))
                            return false;
                        var next = (Button)RunningValbeRix.Field(f, "buttonNext");
                        var finish = (Button)RunningValbeRix.Field(f, "buttonFinish");
                        var deviceRangeUC = (Control)RunningValbeRix.Field(f, "deviceRangeUC");
                        var devicesUC = (Control)RunningValbeRix.Field(f, "devicesUC");
                        var executionUC = (Control)RunningValbeRix.Field(f, "executionUC");
                        var refresh = (Button)RunningValbeRix.Field(devicesUC, "buttonRefreshStop");
                        if (deviceRangeUC.Visible)
                            ((CheckBox)RunningValbeRix.Field(deviceRangeUC, "checkBoxScan")).Checked = true;
                        if (devicesUC.Visible && !refreshed && refresh.Enabled) {
                            refreshed = true;
                            refresh.PerformClick();
                        } else if (next.Visible && next.Enabled)
                            next.PerformClick();
                        else if (executionUC.Visible && finish.Visible && finish.Enabled) {
                            // the folder and name are typed (the folder dialog is the other way in)
                            ((TextBox)RunningValbeRix.Field(executionUC, "textBoxPath")).Text = dir;
                            ((TextBox)RunningValbeRix.Field(executionUC, "textBoxFileName")).Text = "plant";
                            foreach (string box in new[] { "checkBoxEdeCsv", "checkBoxStateTextsCsv", "checkBoxUnitsCsv", "checkBoxObjectTypesCsv" })
                                ((CheckBox)RunningValbeRix.Field(executionUC, box)).Checked = true;
                            finish.PerformClick();
                        }
                        return true;
                    });
                    // a description holding the file's separator
                    var device = (BACnetDevice)run.Devices[0].Tag;
                    // Analog input 1's description is written with a semicolon, the EDE separator,
                    // so the export must quote that field.
                    var write = new BACnetWritePropertyRequest(new BACnetAddress(device.Address), new BACnetObjectID(BACnetObjectType.OBJECT_ANALOG_INPUT, 1),
                        BACnetPropertyID.Description, new BACnetPropContents(new BACnetString("Outside air; north wall", BACnetStringType.UTF8)));
                    var written = write.ExecuteAsync();
                    // Pump turns the message loop until the asynchronous write completes, failing
                    // with the given text after the 10000 timeout.
                    RunningValbeRix.Pump(() => written.IsCompleted, 10000, "the write");
                    Assert.True(written.Result.Succeeded);
                    run.Click("toolStripMenuItemFileCreateEde");
                    // Exactly one message box appears during the export, the one the answer
                    // handler closed.
                    Assert.Single(messages);
                });
                string[] ede = File.ReadAllLines(Path.Combine(dir, "plant_EDE.csv"));
                // Each EDE row starts with object name, device number, name again, object type
                // number and instance; types 8, 0 and 3 are BACnet's device, analog input and
                // binary input.
                Assert.Contains(ede, l => l.StartsWith("Boiler plant controller;1001;Boiler plant controller;8;1001;"));
                Assert.Contains(ede, l => l.StartsWith("Supply water temperature;1001;Supply water temperature;0;2;"));
                Assert.Contains(ede, l => l.StartsWith("Burner flame;1001;Burner flame;3;1;"));
                // The description holding the separator is enclosed in double quotes, so the row
                // still splits into the right fields.
                Assert.Contains(ede, l => l.StartsWith("Outside air temperature;1001;Outside air temperature;0;1;\"Outside air; north wall\";"));
                // The state texts, object types and units files exist because their boxes were
                // checked on the execution page.
                Assert.Contains(File.ReadAllLines(Path.Combine(dir, "plant_StateTexts.csv")), l => l.StartsWith("1;Off;On"));
                Assert.Contains(File.ReadAllLines(Path.Combine(dir, "plant_ObjTypes.csv")), l => l.StartsWith("3;Binary input;"));
                Assert.Contains(File.ReadAllLines(Path.Combine(dir, "plant_Units.csv")), l => l.StartsWith("62;"));
            } finally {
                // Recursive delete in finally removes the folder even when an assertion fails.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void CsvExportAndPrintHoldTheGridsRows() {
            string dir = newFolder();
            try {
                RunningValbeRix.Run(run => {
                    // Selecting the analog inputs node fills the default object grid, which the
                    // test waits for before exporting.
                    run.Select(analogInputs(run));
                    var grid = run.Get<ExtGrid>("extGridObjectsDefault");
                    RunningValbeRix.Pump(() => grid.Rows.Count > 0, 10000, "the analog inputs are listed");

                    var messages = answerMessages(run);
                    string csv = Path.Combine(dir, "inputs.csv");
                    // Both handlers are registered before the click, as the file dialog and the
                    // closing message open while the export runs.
                    answerFileDialog(run, csv);
                    run.Click("toolStripMenuItemFileCSVExport");
                    Assert.Single(messages);
                    string[] lines = File.ReadAllLines(csv);
                    Assert.Contains(lines, l => l.Contains("Outside air temperature"));
                    Assert.Contains(lines, l => l.Contains("Supply water temperature"));

                    // the printed table goes through the report engine into a file shown by ReportForm
                    run.Modal<ReportForm>(() => run.Click("toolStripMenuItemFilePrint"), report => {
                        // The report's text box holds the rendered table, so it must name both
                        // analog inputs.
                        string text = RunningValbeRix.Find<TextBox>(report).Text;
                        Assert.Contains("Outside air temperature", text);
                        Assert.Contains("Supply water temperature", text);
                    });
                });
            } finally {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FindReplaceListsFilteredObjectsAndWritesTheNewValue() {
            RunningValbeRix.Run(run => {
                Func<string, string, ExtGrid> search = null;
                run.Modal<FindReplaceFilterForm>(() => run.Click("toolStripMenuItemEditFindReplace"), filter => {
                    var property = (ComboBox)RunningValbeRix.Field(filter, "comboBoxProperty");
                    // The property list holds enum items; the COV increment entry is picked by its
                    // value.
                    property.SelectedItem = property.Items.Cast<LannonexEnumListItem<BACnetPropertyID>>().Single(i => i.Value == BACnetPropertyID.PROP_COV_INCREMENT);
                    // Yes answers the replace question; the same handler also closes the message
                    // that reports the count.
                    var messages = answerMessages(run, DialogResult.Yes);
                    // Analog input, COV increment = 0.5: the outside air sensor; the input without a
                    // COV increment is listed with its read error
                    RunningValbeRix.Find<TextBox>((Control)RunningValbeRix.Field(filter, "panelCurValue")).Text = "0.5";
                    // The current value 0.5 and the new value 1.5 go into the text boxes inside
                    // the two panels.
                    RunningValbeRix.Find<TextBox>((Control)RunningValbeRix.Field(filter, "panelNewValue")).Text = "1.5";
                    run.Modal<FindReplaceForm>(() => ((Button)RunningValbeRix.Field(filter, "buttonSearch")).PerformClick(), found => {
                        var grid = (ExtGrid)RunningValbeRix.Field(found, "extGrid");
                        // Column 6 holds the object name and column 10 the error text; Single
                        // fails if the sensor is listed twice or not at all.
                        var match = grid.Rows.Cast<iGRow>().Single(r => (string)r.Cells[6].Value == "Outside air temperature");
                        Assert.Equal("", (string)match.Cells[10].Value ?? "");
                        ((Button)RunningValbeRix.Field(found, "buttonAll")).PerformClick();
                        ((Button)RunningValbeRix.Field(found, "buttonReplace")).PerformClick();
                        Assert.Equal(2, messages.Count);  // the question, then the count written
                        Assert.Equal(0, match.Cells[10].ImageIndex);
                    });
                    // the device now holds 1.5: a search for it finds the sensor
                    RunningValbeRix.Find<TextBox>((Control)RunningValbeRix.Field(filter, "panelCurValue")).Text = "1.5";
                    // A second search with 1.5 as current value reads the device again, so finding
                    // the sensor shows the write reached it.
                    run.Modal<FindReplaceForm>(() => ((Button)RunningValbeRix.Field(filter, "buttonSearch")).PerformClick(), found => {
                        var grid = (ExtGrid)RunningValbeRix.Field(found, "extGrid");
                        Assert.Contains(grid.Rows.Cast<iGRow>(), r => (string)r.Cells[6].Value == "Outside air temperature" && r.Cells[10].Value == null);
                    });
                });
            });
        }

        [Fact]
        public void HistorySnapshotIsSavedLoadedAndComparedWithTheScan() {
            RunningValbeRix.Run(run => {
                string histFolder = run.Form.PrjInfo.GetHistoryPath();
                // Snapshot files present before the save are recorded so the new one is the only
                // file outside this list; a missing folder counts as none.
                var before = Directory.Exists(histFolder) ? Directory.GetFiles(histFolder, "ValbeRix_*.bth") : new string[0];
                run.Modal<HistSaveForm>(() => run.TreeMenu((TreeNode)RunningValbeRix.Field(run.Form, "bacnetTreeNode"), "toolStripMenuItemHistSave"), save => {
                    ((TextBox)RunningValbeRix.Field(save, "textBoxComment")).Text = "before the retrofit";
                    ((Button)RunningValbeRix.Field(save, "buttonSave")).PerformClick();
                });
                // Single fails if the save wrote no file or more than one.
                string saved = Path.GetFileName(Directory.GetFiles(histFolder, "ValbeRix_*.bth").Except(before).Single());

                // then another client moves the device, and a new scan reads it
                var device = (BACnetDevice)run.Devices[0].Tag;
                var write = new BACnetWritePropertyRequest(new BACnetAddress(device.Address), new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, device.DeviceNumber),
                    BACnetPropertyID.Location, new BACnetPropContents(new BACnetString("Boiler house", BACnetStringType.UTF8)));
                var written = write.ExecuteAsync();
                RunningValbeRix.Pump(() => written.IsCompleted, 10000, "the write");
                Assert.True(written.Result.Succeeded);
                // The scan is rerun and awaited so the live side holds the new location.
                run.Scan(() => run.Get<ToolStripButton>("toolStripButtonScan").PerformClick());

                run.Modal<HistLoadForm>(() => run.TreeMenu((TreeNode)RunningValbeRix.Field(run.Form, "historyTreeNode"), "toolStripMenuItemHistLoad"), load => {
                    var grid = (ExtGrid)RunningValbeRix.Field(load, "extGrid");
                    // The row whose first cell is the saved file name is selected before Load.
                    grid.Rows.Cast<iGRow>().Single(r => (string)r.Cells[0].Value == saved).Selected = true;
                    ((Button)RunningValbeRix.Field(load, "buttonLoad")).PerformClick();
                });
                var history = (TreeNode)RunningValbeRix.Field(run.Form, "historyTreeNode");
                // The comment typed at save time becomes the history node's tooltip, showing that
                // this snapshot is the one loaded.
                Assert.Equal("before the retrofit", history.ToolTipText);

                // History > Overview > Devices, and the objects view: each saved row above its live
                // one; the new location is marked as differing, and nothing else
                TreeNode overview = history.Nodes[0];
                // Node 2 of the overview is its devices view; compared also checks the bold
                // marking cell by cell.
                var devices = compared(run, overview.Nodes[2], "extGridOverviewDevices");
                Assert.Equal(2, devices.Rows.Count);
                // Row 0 is the saved device and row 1 its live counterpart.
                Assert.Equal("1001", devices.Cells[0, 0].Value);
                Assert.Equal("Boiler plant controller", devices.Cells[0, 1].Value);
                // The location column is found by its saved value; Single fails if that value sits
                // in no column or in several.
                int location = Enumerable.Range(0, devices.Cols.Count).Single(c => Equals(devices.Cells[0, c].Value, "Basement plant room"));
                Assert.Equal("Boiler house", devices.Cells[1, location].Value);
                // The last overview node opens the objects grid, checked the same way.
                var objects = compared(run, overview.Nodes.Cast<TreeNode>().Last(), "extGridOverviewSwGwNc");
                Assert.Contains(objects.Rows.Cast<iGRow>(), r => (string)r.Cells[3].Value == "Supply water temperature");
            });
        }

        /// <summary>The grid a history node shows; each live cell is marked (bold) exactly where it differs from the saved one above it.</summary>
        private static ExtGrid compared(RunningValbeRix run, TreeNode node, string gridName) {
            run.Select(node);
            var grid = run.Get<ExtGrid>(gridName);
            // Rows come in pairs, saved at the even index and live just below; with 2 rows only
            // row 1 is checked against row 0.
            for (int row = 1; row < grid.Rows.Count; row += 2)
                for (int col = 0; col < grid.Cols.Count; col++) {
                    // Convert.ToString turns a null cell into an empty string, so null and empty
                    // count as equal.
                    bool differs = Convert.ToString(grid.Cells[row - 1, col].Value) != Convert.ToString(grid.Cells[row, col].Value);
                    // A cell with no font of its own counts as not bold.
                    bool marked = grid.Cells[row, col].Font != null && grid.Cells[row, col].Font.Bold;
                    // The message names the grid, the column key and both values, so a failure
                    // shows which cell is marked wrongly.
                    Assert.True(differs == marked, gridName + " " + grid.Cols[col].Key + ": " + grid.Cells[row - 1, col].Value + " / " + grid.Cells[row, col].Value);
                }
            return grid;
        }
    }
}
