/*
 * Runs the program through its project menu, settings dialogs, the stack configuration program,
 * the connection test and the about box. The tests change files on disk (project folders, settings
 * files, the stack's ini file) and restore them in finally blocks, so the next test finds what was
 * there before. Message boxes are answered through answer, registered with run.OnDialog before the
 * action that shows them. Dialogs are driven inside run.Modal by setting their controls through
 * their fields and pressing their buttons.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BACnet.Access.ServiceInfo;
using BACnet.ServiceModel;
using Xunit;

namespace ValbeRix.Tests.ValbeRix.Jobs {
    /// <summary>
    /// Jobs 1, 2, 16, 17 and 19: projects (File > New, Open, Delete), the settings dialogs saved on
    /// File > Exit and read back from their files, the BACnet stack configuration program, the
    /// connection test against a stand-in device, Help > Info.
    /// </summary>
    public class ProjectsAndSettingsTests {
        /// <summary>Presses the button of a message box (Mono's is a form) whose text contains the given part.</summary>
        private static Func<Form, bool> answer(string textPart, string button, List<string> shown) {
            // The returned predicate is tried on a shown form. A form whose text lacks the part is
            // left alone (false). Otherwise its text is added to shown and the button whose
            // caption equals the given text, once & is removed, is pressed, so "&Yes" matches
            // "Yes". First throws if no button matches.
            return f => {
                string text = RunningValbeRix.MessageText(f);
                if (!text.Contains(textPart))
                    return false;
                shown.Add(text);
                f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
                return true;
            };
        }

        /// <summary>
        /// The selection is set before OK, so the dialog closes with that project. The name must
        /// equal a list entry.
        /// </summary>
        private static void pickProject(SelectProjectForm f, string project) {
            var listBox = (ListBox)RunningValbeRix.Field(f, "listBox");
            listBox.SelectedItem = project;
            ((Button)RunningValbeRix.Field(f, "buttonOk")).PerformClick();
        }

        [Fact]
        public void ProjectsAreCreatedOpenedAndDeleted() {
            RunningValbeRix.Run(run => {
                var prjInfo = run.Get<PrjInfo>("prjInfo");
                // The folder path is worked out before the project exists, so finally can remove
                // it even when an assertion fails midway.
                string newProjectPath = Path.Combine(prjInfo.GetProjectRootPath(), "QaProject");
                var shown = new List<string>();
                try {
                    run.Modal<NewProjectForm>(() => run.Click("toolStripMenuItemFileNew"), f => {
                        RunningValbeRix.Find<TextBox>(f).Text = "QaProject";
                        f.AcceptButton.PerformClick();
                    });
                    // A new project becomes active at once, has no devices, and gets its own
                    // folder under the project root.
                    Assert.Equal("QaProject", prjInfo.Project);
                    Assert.Contains("QaProject", run.Form.Text);
                    Assert.Empty(run.Devices);
                    Assert.True(Directory.Exists(newProjectPath));

                    // the active project is not deleted
                    run.OnDialog(answer(Properties.Resources.IDS_E_DELETE_ACTIVEPROJECT, "OK", shown));
                    // The refusal appears while the dialog's OK is being handled, which is why its
                    // handler was registered first. Afterwards shown holds exactly that one
                    // message, and the folder still exists.
                    run.Modal<SelectProjectForm>(() => run.Click("toolStripMenuItemFileDelete"), f => pickProject(f, "QaProject"));
                    Assert.Single(shown);
                    Assert.True(Directory.Exists(newProjectPath));

                    run.Modal<SelectProjectForm>(() => run.Click("toolStripMenuItemFileOpen"), f => {
                        // The list is sorted before comparing, so the dialog's own order does not
                        // matter.
                        Assert.Equal(new[] { "Default", "QaProject" }, ((ListBox)RunningValbeRix.Field(f, "listBox")).Items.Cast<string>().OrderBy(s => s));
                        pickProject(f, "Default");
                    });
                    Assert.Equal("Default", prjInfo.Project);
                    Assert.Contains("Default", run.Form.Text);

                    // The confirmation is recognised by the project name in its text and answered
                    // Yes. With Default now active, the delete goes through and the folder is
                    // removed.
                    run.OnDialog(answer("QaProject", "Yes", shown));
                    run.Modal<SelectProjectForm>(() => run.Click("toolStripMenuItemFileDelete"), f => pickProject(f, "QaProject"));
                    Assert.Equal(2, shown.Count);
                    Assert.False(Directory.Exists(newProjectPath));
                } finally {
                    // Default is made active again and the folder is removed, whichever step
                    // failed.
                    prjInfo.Project = "Default";
                    if (Directory.Exists(newProjectPath))
                        Directory.Delete(newProjectPath, true);
                }
            });
        }

        [Fact]
        public void SettingsAreSavedOnExitAndReadBack() {
            // The paths and the original bytes are set inside the run but used in the outer
            // finally, after the program has ended. A null byte array means the file did not
            // exist, and it is deleted afterwards.
            string appFile = null, prjFile = null;
            byte[] appBefore = null, prjBefore = null;
            // Two distinct colours, compared by their ARGB values once the files have been read
            // back.
            Color active = Color.FromArgb(255, 1, 2, 3), effectivePeriod = Color.FromArgb(255, 4, 5, 6);
            try {
                RunningValbeRix.Run(run => {
                    var prjInfo = run.Get<PrjInfo>("prjInfo");
                    appFile = Path.Combine(prjInfo.GetAppRootPath(), "AppSettings.xml");
                    prjFile = Path.Combine(prjInfo.GetProjectPath(), "PrjSettings.xml");
                    appBefore = File.Exists(appFile) ? File.ReadAllBytes(appFile) : null;
                    prjBefore = File.Exists(prjFile) ? File.ReadAllBytes(prjFile) : null;

                    // ValbeRix settings: general values and a state colour
                    run.Modal<SettingsForm>(() => run.Click("toolStripMenuItemExtrasSettingsValbeRix"), f => {
                        ((NumericUpDown)RunningValbeRix.Field(f, "numericUpDownRefreshTime")).Value = 9;
                        ((TextBox)RunningValbeRix.Field(f, "textBoxUserName")).Text = "qa tester";
                        ((Label)RunningValbeRix.Field(f, "labelObjectStateBinaryColorActive")).BackColor = active;
                        ((Label)RunningValbeRix.Field(f, "labelGenerallyDatelistColorEffectivePeriod")).BackColor = effectivePeriod;
                        ((Button)RunningValbeRix.Field(f, "buttonOk")).PerformClick();
                    });
                    // The dialog takes the refresh time in seconds, and the timer holds it in
                    // milliseconds: 9 becomes 9000.
                    Assert.Equal(9000, run.Get<System.Windows.Forms.Timer>("refreshTimer").Interval);
                    // BACnet settings: the window's close box ends it unchanged (Mono validates every
                    // box on closing); OK stores the APDU timeout
                    run.Modal<BACnetSettingsForm>(() => run.Click("toolStripMenuItemExtrasSettingsBACnet"), f => {
                        f.Close();
                        Assert.False(f.Visible, "the BACnet settings close");
                    });
                    // The second opening stores 7000 as the APDU timeout, which is checked later
                    // in the project settings file.
                    run.Modal<BACnetSettingsForm>(() => run.Click("toolStripMenuItemExtrasSettingsBACnet"), f => {
                        ((NumericUpDown)RunningValbeRix.Field(f, "numericUpDownTimeout")).Value = 7000;
                        ((Button)RunningValbeRix.Field(f, "buttonOk")).PerformClick();
                    });

                    // after a scan, whose answers come on the BACnet stack's own thread, File > Exit
                    // ends that thread with the session: the process waits for it at its end
                    Thread stackThread = null;
                    // Records the thread on which an I-Am arrives. The handler is removed in
                    // finally, so it cannot outlive this step.
                    EventHandler<BACnetHookEventArgs<BACnetIAmInfo>> heard = (s, e) => stackThread = Thread.CurrentThread;
                    BACnetSession.IAm += heard;
                    try {
                        run.Scan(() => run.Click("toolStripMenuItemFileScan"));
                    } finally {
                        BACnetSession.IAm -= heard;
                    }
                    // An I-Am must have been heard; otherwise there is no stack thread to wait
                    // for.
                    Assert.NotNull(stackThread);
                    run.Click("toolStripMenuItemFileExit");
                    // Exit hides the main window, then Pump gives the stack's thread up to 5
                    // seconds to end.
                    Assert.False(run.Form.Visible);
                    RunningValbeRix.Pump(() => !stackThread.IsAlive, 5000, "the BACnet stack's thread ends");

                    // New settings objects read the files written on exit, so the values come from
                    // disk, not from the running program. The project settings are read with the
                    // running PrjInfo so that they come from the same project folder.
                    var appSettings = new AppSettings();
                    appSettings.Read(new PrjInfo());
                    Assert.Equal(9, appSettings.RefreshTime);
                    Assert.Equal("qa tester", appSettings.UserName);
                    Assert.Equal(active.ToArgb(), appSettings.ObjectStateColors.BinaryActiveColor.ToArgb());
                    Assert.Equal(effectivePeriod.ToArgb(), appSettings.DatelistEffectivePeriodColor.ToArgb());
                    var prjSettings = new PrjSettings();
                    prjSettings.Read(prjInfo);
                    Assert.Equal(7000, prjSettings.APDUProperties.Timeout);
                });
            } finally {
                // the next job starts with the settings it had
                if (appFile != null) {
                    // Each file is written back byte for byte, or deleted if it did not exist
                    // before the test.
                    if (appBefore != null) File.WriteAllBytes(appFile, appBefore); else File.Delete(appFile);
                    if (prjBefore != null) File.WriteAllBytes(prjFile, prjBefore); else File.Delete(prjFile);
                }
            }
        }

        [Fact]
        public void BACnetStackConfigProgramIsStarted() {
            // where the configuration program keeps the stack's file (the 32-bit system folder)
            string iniFile = Environment.GetFolderPath(Environment.SpecialFolder.SystemX86) + "\\bacstackd.ini";
            string before = File.Exists(iniFile) ? File.ReadAllText(iniFile) : null;
            // The test project references the configuration program's assembly, so its entry point
            // can also be run in this process.
            var config = typeof(BACstack.Config.ComboBoxItem).Assembly;
            try {
                File.Delete(iniFile);
                RunningValbeRix.Run(run => {
                    // The process ids before the click are recorded, so the started program is a
                    // new id whose command line names it.
                    var running = new HashSet<int>(Process.GetProcesses().Select(p => p.Id));
                    run.Click("toolStripMenuItemExtrasSettingsBACnetStackConfig");
                    Process started = null;
                    RunningValbeRix.Pump(() => (started = Process.GetProcesses().FirstOrDefault(p => !running.Contains(p.Id) && commandLine(p).Contains("BACstack.Config.exe"))) != null,
                        10000, "BACstack.Config.exe runs");
                    // Only the start of the program is checked. It is then killed, and the same
                    // program is run in this process through its entry point so its forms can be
                    // driven.
                    started.Kill();
                    // the started program's dialog, here on the test's thread: a data link on UDP
                    // port 47850 added, saved with OK
                    run.Modal<Form>(() => config.EntryPoint.Invoke(null, null), f => {
                        run.Modal<Form>(() => ((Button)RunningValbeRix.Field(f, "buttonAdd")).PerformClick(), d => {
                            ((NumericUpDown)RunningValbeRix.Field(d, "nudPortUdpPort")).Value = 47850;
                            ((Button)RunningValbeRix.Field(d, "buttonOk")).PerformClick();
                        });
                        ((Button)RunningValbeRix.Field(f, "buttonOk")).PerformClick();
                        // OK writes the file right away, so udp_port=47850 is in its text while
                        // the callback still runs.
                        Assert.Contains("udp_port=47850", File.ReadAllText(iniFile));
                    });
                    // the link's BBMD table: an entry added and saved, then removed (BBMD off) and
                    // saved; the saved count follows, so a reload finds the table empty
                    run.OnDialog(answer("Remove the selected entry?", "Yes", new List<string>()));
                    // Two passes. The first adds a BBMD entry and expects cnt_bbmd=1; the second
                    // removes it and expects cnt_bbmd=0.
                    foreach (bool add in new[] { true, false }) {
                        run.Modal<Form>(() => config.EntryPoint.Invoke(null, null), f => {
                            ((ListView)RunningValbeRix.Field(f, "listViewDataLinks")).Items[0].Selected = true;
                            run.Modal<Form>(() => ((Button)RunningValbeRix.Field(f, "buttonProperties")).PerformClick(), d => {
                                ((TabControl)RunningValbeRix.Field(d, "tabControl")).SelectedTab = (TabPage)RunningValbeRix.Field(d, "tabPageBBMD");
                                if (add) {
                                    ((CheckBox)RunningValbeRix.Field(d, "checkBoxBBMDActive")).Checked = true;
                                    ((TextBox)RunningValbeRix.Field(d, "textBoxBBMDIpAddr")).Text = "127.0.0.1";
                                    ((TextBox)RunningValbeRix.Field(d, "textBoxBBMDSubnetMask")).Text = "255.255.255.255";
                                    ((Button)RunningValbeRix.Field(d, "buttonBBMDAdd")).PerformClick();
                                } else {
                                    ((ListView)RunningValbeRix.Field(d, "listViewBBMD")).Items[0].Selected = true;
                                    ((Button)RunningValbeRix.Field(d, "buttonBBMDRemove")).PerformClick();
                                    // The remove asks for confirmation, which the handler
                                    // registered before the loop answers with Yes, so the list is
                                    // empty straight after the click.
                                    Assert.Empty(((ListView)RunningValbeRix.Field(d, "listViewBBMD")).Items);
                                    // an active BBMD needs an entry: the user turns it off
                                    ((CheckBox)RunningValbeRix.Field(d, "checkBoxBBMDActive")).Checked = false;
                                }
                                ((Button)RunningValbeRix.Field(d, "buttonOk")).PerformClick();
                            });
                            ((Button)RunningValbeRix.Field(f, "buttonOk")).PerformClick();
                        });
                        Assert.Contains("cnt_bbmd=" + (add ? 1 : 0), File.ReadAllText(iniFile));
                    }
                });
                // a restarted ValbeRix: the stack uses it
                RunningValbeRix.Run(run => Assert.Equal("IP: 127.0.0.1:47850", run.Get<ToolStripStatusLabel>("toolStripStatusLabelLocalAddress").Text));
            } finally {
                // The ini file is written back as it was, or removed if there was none.
                if (before != null) File.WriteAllText(iniFile, before); else File.Delete(iniFile);
            }
        }

        /// <summary>
        /// Reads the process's command line from /proc, where the arguments are separated by NUL
        /// characters; Contains still finds the program name. A process that has ended or cannot be
        /// read gives an empty string, so it is never taken as the started program.
        /// </summary>
        private static string commandLine(Process p) {
            try {
                return File.ReadAllText("/proc/" + p.Id + "/cmdline");
            } catch (Exception) {
                return "";
            }
        }

        [Fact]
        public void ConnectionTestFindsTheStandInDevice() {
            RunningValbeRix.Run(run => {
                // Start sends Who-Is to the given address and port. The vendor name box fills once
                // the answer has come, and only then are the instance number and vendor id read.
                run.Modal<ConnectionTestForm>(() => run.Click("toolStripMenuItemExtrasConnectionTest"), f => {
                    // the address of stand-in device 1001 (stubs/bacstack/devices.txt)
                    ((TextBox)RunningValbeRix.Field(f, "textBoxIpAddr")).Text = "127.0.0.1";
                    ((NumericUpDown)RunningValbeRix.Field(f, "numericUpDownPort")).Value = 47809;
                    ((Button)RunningValbeRix.Field(f, "buttonStart")).PerformClick();
                    var vendorName = (TextBox)RunningValbeRix.Field(f, "textBoxVendorName");
                    RunningValbeRix.Pump(() => vendorName.Text != "", 15000, "the device answers Who-Is");
                    Assert.Equal("1001", ((TextBox)RunningValbeRix.Field(f, "textBoxInstNum")).Text);
                    Assert.Equal("260", ((TextBox)RunningValbeRix.Field(f, "textBoxVendorId")).Text);
                });
            });
        }

        [Fact]
        public void HelpInfoShowsTheProgramAndItsBuild() {
            RunningValbeRix.Run(run => {
                // The about box's title must be the application title. The app label must read
                // title, build label and a build number made only of digits, matched from start to
                // end.
                run.Modal<AboutForm>(() => run.Click("toolStripMenuItemHelpInfo"), f => {
                    Assert.Equal(Properties.Resources.IDS_APP_TITLE, f.Text);
                    string app = ((Label)RunningValbeRix.Field(f, "labelApp")).Text;
                    Assert.Matches("^" + Properties.Resources.IDS_APP_TITLE + " " + Properties.Resources.Label_Build + " [0-9]+$", app);
                    Assert.StartsWith("ValbeRix ", ((Label)RunningValbeRix.Field(f, "labelProduct")).Text);
                });
            });
        }
    }
}
