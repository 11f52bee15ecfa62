using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValbeRix.Tests.ValbeRix
{
    public class StartAndScanTests
    {
        private class Runner
        {
            private static object field(object owner, string name)
            {
                for (Type type = owner.GetType(); type != null; type = type.BaseType)
                {
                    FieldInfo info = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                    if (info != null) return info.GetValue(owner);
                }
                return null;
            }

            /// <summary>The local address shown in the status bar, then one line per scanned device.</summary>
            public string[] StartAndScan()
            {
                var mainForm = new MainForm();
                if (!mainForm.Init()) return new string[0];
                string localAddress = null;
                string[] devices = null;

                // As Program.Main: the window runs its message loop and MainForm_Loaded does the
                // start on the first idle pass. Then File > Scan: Next to the device list, Finish
                // once the search has found devices.
                var timer = new Timer { Interval = 250 };
                int wizardTicks = 0;
                timer.Tick += (s, e) =>
                {
                    Form wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is BACnet.UI.BACnetObjectWizardForm);
                    if (wizard != null)
                    {
                        var next = (Button)field(wizard, "buttonNext");
                        var finish = (Button)field(wizard, "buttonFinish");
                        if (next.Visible && next.Enabled) next.PerformClick();
                        else if (finish.Visible && finish.Enabled) finish.PerformClick();
                        else if (++wizardTicks > 120) ((Button)field(wizard, "buttonCancel")).PerformClick();   // nothing found in 30 s
                        return;
                    }
                    if (mainForm.CommunicationHandler == null || localAddress != null) return;
                    localAddress = ((ToolStripStatusLabel)field(mainForm, "toolStripStatusLabelLocalAddress")).Text;
                    // the scan's dialog runs outside this tick, so the timer keeps working it
                    mainForm.BeginInvoke(new Action(() =>
                    {
                        ((ToolStripMenuItem)field(mainForm, "toolStripMenuItemFileScan")).PerformClick();
                        devices = mainForm.ScanTreeNode.Nodes.Cast<TreeNode>()
                            .Select(node => string.Format("{0} {1}", ((BACnetDevice)node.Tag).DeviceNumber, node.Nodes.Count)).ToArray();
                        timer.Stop();
                        mainForm.Close();
                    }));
                };
                timer.Start();
                Application.Run(mainForm);
                timer.Dispose();
                // what the end of the process would do: the log file is let go for the next test's window
                ((global::ALROREN.Common.LogFile)field(mainForm, "logFile")).Close();
                return new[] { localAddress }.Concat(devices ?? new string[0]).ToArray();
            }
        }

        [Fact]
        public void StartedAsProgramDoesTheScanFindsTheStandInDevices()
        {
            // The runner may run shadow copies of the assemblies; ValbeRix.exe and BACnet.dll look
            // for their tables and the stand-in libraries next to themselves, as in the build folder.
            string built = Path.GetDirectoryName(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath);
            foreach (Assembly assembly in new[] { typeof(MainForm).Assembly, typeof(global::Lannonex.Data.LannonexType).Assembly })
            {
                string running = Path.GetDirectoryName(assembly.Location);
                if (running == built) continue;
                foreach (string file in Directory.GetFiles(built, "*.txt").Concat(Directory.GetFiles(built, "*.so")))
                    File.Copy(file, Path.Combine(running, Path.GetFileName(file)), true);
            }
            string[] result = new Runner().StartAndScan();

            Assert.StartsWith("IP: ", result[0]);
            // device 1001 of stubs/bacstack/devices.txt, with its object type nodes
            Assert.Contains(result.Skip(1), line => line.StartsWith("1001 ") && line != "1001 0");
        }
    }
}
