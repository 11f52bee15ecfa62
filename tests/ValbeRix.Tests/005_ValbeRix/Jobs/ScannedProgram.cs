using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ValbeRix.Tests.Jobs
{
    /// <summary>
    /// Starts ValbeRix the way Program.Main does (MainForm, Init, Show; the rest of the start runs
    /// on the first idle pass), then runs File > Scan against the stand-in devices, driving the
    /// scan wizard through its own buttons. Dispose closes the main window (and the stack).
    /// </summary>
    internal sealed class ScannedProgram : IDisposable
    {
        public readonly MainForm Main;

        public ScannedProgram()
        {
            // a fresh process: an earlier test's main window has set the static closing flag
            MainForm.IsClosing = false;
            Main = new MainForm();
            Assert(Main.Init(), "Init");
            Main.Show();
            PumpUntil(() => Field<bool>(Main, "isInitialized") && Main.CommunicationHandler != null, 20, "start");

            // The wizard: device range > Next > devices (Who-Is answered) > Finish; it closes itself
            // with OK once every object has been read.
            bool finished = false;
            OnDialog(form =>
            {
                if (form.GetType().Name != "BACnetObjectWizardForm")
                    return false;
                var next = Field<Button>(form, "buttonNext");
                var finish = Field<Button>(form, "buttonFinish");
                if (finish.Visible && finish.Enabled && !finished)
                {
                    finished = true;
                    finish.PerformClick();
                }
                else if (next.Visible && next.Enabled && !finish.Visible)
                {
                    next.PerformClick();
                }
                return false;
            }, () => ((ToolStripMenuItem)Field<object>(Main, "toolStripMenuItemFileScan")).PerformClick());
        }

        /// <summary>Selects an object of the scanned device in the tree (its properties are read)
        /// and waits for the read.</summary>
        public TreeNode SelectObject(string type, string textStart)
        {
            var tree = Field<TreeView>(Main, "treeView");
            var device = Field<TreeNode>(Main, "scanTreeNode").Nodes[0];
            var typeNode = device.Nodes.Cast<TreeNode>().First(n => n.Text == type);
            var node = typeNode.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith(textStart));
            tree.SelectedNode = node;
            PumpUntil(() => Main.Cursor != Cursors.WaitCursor, 10, "read of " + node.Text);
            return node;
        }

        /// <summary>Runs <paramref name="open"/> (which shows a modal dialog) while a timer hands
        /// every open form other than the main one to <paramref name="step"/> until it returns
        /// true or the dialog has gone.</summary>
        public static void OnDialog(Func<Form, bool> step, Action open)
        {
            var timer = new Timer { Interval = 100 };
            bool done = false;
            timer.Tick += (s, e) =>
            {
                if (done) return;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is MainForm || !f.Visible) continue;
                    if (step(f)) { done = true; timer.Stop(); break; }
                }
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        public static void PumpUntil(Func<bool> cond, int seconds, string what)
        {
            var sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.Elapsed.TotalSeconds > seconds)
                    throw new TimeoutException(what + ": " + string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "' " + string.Join(",", f.Controls.Cast<Control>().Select(c => c.Text)))));
                Application.DoEvents();
                // DoEvents does not raise Idle under Mono; the message loop would.
                Application.RaiseIdle(EventArgs.Empty);
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            for (var t = owner.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Invoke(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        private static void Assert(bool ok, string what)
        {
            if (!ok) throw new InvalidOperationException(what);
        }

        public void Dispose()
        {
            Main.Close();
            // one main window per process in the program: its log file is let go for the next
            Field<global::ALROREN.Common.LogFile>(Main, "logFile").Close();
            // and its timers, which the end of the process would stop
            Field<Timer>(Main, "refreshTimer").Dispose();
            Field<Timer>(Main, "clockTimer").Dispose();
            Main.Dispose();
            Application.DoEvents();
        }
    }
}
