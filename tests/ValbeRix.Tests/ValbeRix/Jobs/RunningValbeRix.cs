using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BACnet.Types;
using Xunit;

namespace ValbeRix.Tests.ValbeRix.Jobs {
    /// <summary>
    /// Runs ValbeRix the way Program.Main does (MainForm, Init, shown) on one UI thread, scans the
    /// stand-in devices through File > Scan (the scan wizard driven by its own buttons), hands the
    /// window to a job and closes it again. Modal dialogs are answered by handlers given to OnDialog.
    /// </summary>
    public sealed class RunningValbeRix {
        public MainForm Form { get; private set; }
        private readonly List<Func<Form, bool>> dialogHandlers = new List<Func<Form, bool>>();
        private readonly System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer { Interval = 100 };

        public static void Run(Action<RunningValbeRix> job) {
            Exception failure = null;
            var thread = new Thread(() => {
                var run = new RunningValbeRix();
                try {
                    run.Start();
                    job(run);
                    Assert.True(run.Unexpected.Count == 0, "unexpected windows: " + string.Join("; ", run.Unexpected));
                } catch (Exception ex) {
                    failure = ex;
                } finally {
                    run.Stop();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the job ends");
            if (failure != null)
                throw new Exception(failure.ToString(), failure);
        }

        /// <summary>Windows that no handler took, with their texts; they are closed.</summary>
        public readonly List<string> Unexpected = new List<string>();

        private void Start() {
            dialogTimer.Tick += (s, e) => answerDialogs();
            dialogTimer.Start();
            // as in a fresh process: an earlier test's main window has set the static closing flag
            // and may still hold the log file and tick its timers
            MainForm.IsClosing = false;
            if (MainForm.Current != null) {
                var log = (global::ALROREN.Common.LogFile)Field(MainForm.Current, "logFile");
                if (log != null)
                    log.Close();
                ((System.Windows.Forms.Timer)Field(MainForm.Current, "refreshTimer")).Dispose();
                ((System.Windows.Forms.Timer)Field(MainForm.Current, "clockTimer")).Dispose();
            }
            // Mono's WinForms synchronization context posts through one control made on the
            // process's first UI thread (an earlier test's, now ended); a program has one UI thread
            var invokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            if (invokeControl != null) {
                var control = new Control();
                control.CreateControl();
                invokeControl.SetValue(null, control);
            }
            Form = new MainForm();
            Assert.True(Form.Init());
            Form.Show();
            Pump(() => Get<object>("communicationHandler") != null, 20000, "the start opens the BACnet stack");

            Scan(() => Click("toolStripMenuItemFileScan"));
            Assert.True(Unexpected.Count == 0, "unexpected windows: " + string.Join("; ", Unexpected));
            // demo mode (no licence): the first device, up to four objects of each type
            Assert.Single(Devices);
        }

        /// <summary>
        /// Runs a scan that click starts (File > Scan, the toolbar, Extras > Scan2): the wizard
        /// finds the devices (Next), then reads them (Finish).
        /// </summary>
        public void Scan(Action click) {
            bool refreshed = false;
            Func<Form, bool> wizard = f => {
                if (f.GetType().Name != "BACnetObjectWizardForm")
                    return false;
                var next = (Button)Field(f, "buttonNext");
                var finish = (Button)Field(f, "buttonFinish");
                var deviceRangeUC = (Control)Field(f, "deviceRangeUC");
                if (deviceRangeUC.Visible)
                    ((CheckBox)Field(deviceRangeUC, "checkBoxScan")).Checked = true;  // scan the network (Who-Is), not only known devices
                var devicesUC = (Control)Field(f, "devicesUC");
                var refresh = (Button)Field(devicesUC, "buttonRefreshStop");
                if (devicesUC.Visible && ((System.Windows.Forms.Timer)Field(devicesUC, "timerIAm")).Enabled)
                    return true;  // a search runs (the same button would stop it): wait for its end
                bool found = ((System.Collections.ICollection)Field(devicesUC, "bacnetDeviceDictionary")).Count > 0;
                if (devicesUC.Visible && !refreshed && !found && refresh.Enabled) {
                    // the device list starts from the known devices (none yet): Refresh asks the network
                    refreshed = true;
                    refresh.PerformClick();
                } else if (next.Visible && next.Enabled)
                    next.PerformClick();
                else if (finish.Visible && finish.Enabled)
                    finish.PerformClick();
                return true;
            };
            OnDialog(wizard);
            click();
            dialogHandlers.Remove(wizard);
        }

        private void Stop() {
            if (Form != null) {
                dialogHandlers.Clear();
                Form.Close();
                // what the end of the process would do: the log file let go, the timers stopped
                ((global::ALROREN.Common.LogFile)Field(Form, "logFile")).Close();
                ((System.Windows.Forms.Timer)Field(Form, "refreshTimer")).Dispose();
                ((System.Windows.Forms.Timer)Field(Form, "clockTimer")).Dispose();
                Form.Dispose();
                Application.DoEvents();
            }
            dialogTimer.Stop();
        }

        private readonly HashSet<Form> busy = new HashSet<Form>();

        private void answerDialogs() {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
                if (f == Form || !f.Visible || busy.Contains(f))
                    continue;
                busy.Add(f);
                try {
                if (!dialogHandlers.ToList().Any(handler => handler(f)) && f.Modal) {
                    Unexpected.Add(OpenWindows());
                    f.Close();
                }
                } finally {
                    busy.Remove(f);
                }
            }
        }

        /// <summary>The handler gets each open window other than the main one; true when it took it.</summary>
        public void OnDialog(Func<Form, bool> handler) {
            dialogHandlers.Add(handler);
        }

        /// <summary>
        /// Runs open (which shows a window of type T modally, or modeless), runs inside on that window
        /// once it is shown, then closes it if still open; the window must have come.
        /// </summary>
        public void Modal<T>(Action open, Action<T> inside) where T : Form {
            bool done = false;
            Exception failure = null;
            Func<Form, bool> handler = null;
            handler = f => {
                if (!(f is T) || done)
                    return false;
                done = true;
                try {
                    inside((T)f);
                } catch (Exception ex) {
                    failure = ex;
                }
                if (!f.IsDisposed)
                    f.Close();
                return true;
            };
            dialogHandlers.Insert(0, handler);
            // a timer of its own: a window opened from inside another's handler is answered while
            // the outer timer's tick has not returned
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => answerDialogs();
            timer.Start();
            try {
                open();
                Pump(() => done, 20000, "window " + typeof(T).Name + "; closed unasked: " + string.Join("; ", Unexpected));
            } finally {
                timer.Dispose();
                dialogHandlers.Remove(handler);
            }
            if (failure != null)
                throw new Exception(failure.ToString(), failure);
        }

        /// <summary>The first control of type T inside a window.</summary>
        public static T Find<T>(Control parent) where T : Control {
            foreach (Control c in parent.Controls) {
                var found = c as T ?? Find<T>(c);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static void Pump(Func<bool> until, int timeoutMs, string what) {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!until()) {
                Assert.True(DateTime.Now < end, "timed out: " + what + "; open: " + OpenWindows());
                Application.DoEvents();
                // as the message loop does when its queue is empty (the start runs there)
                Application.RaiseIdle(EventArgs.Empty);
                Thread.Sleep(10);
            }
        }

        /// <summary>The open windows with their texts, for a failure message.</summary>
        public static string OpenWindows() {
            return string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "' " + MessageText(f) +
                string.Join(" ", f.Controls.Cast<Control>().Where(c => c is Label || c is TextBox).Select(c => c.Text))));
        }

        /// <summary>The text of a message box (Mono's MessageBoxForm keeps it in a field), else "".</summary>
        public static string MessageText(Form f) {
            var field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? "" : (string)field.GetValue(f);
        }

        /// <summary>
        /// Clicks a menu item of the main window by its field name as the user reaches it: the menus
        /// above it open (their Opening handlers run), the item must be enabled, the menus close and
        /// the item is clicked.
        /// </summary>
        public void Click(string itemName) {
            var item = (ToolStripItem)Field(Form, itemName);
            var menus = new List<ToolStripDropDownItem>();
            for (var owner = item.OwnerItem as ToolStripDropDownItem; owner != null; owner = owner.OwnerItem as ToolStripDropDownItem)
                menus.Insert(0, owner);
            Assert.False((menus.Count > 0 ? menus[0].Owner : item.Owner) is ContextMenuStrip, itemName + " is in a context menu");
            foreach (var menu in menus)
                menu.ShowDropDown();
            Assert.True(item.Enabled, itemName + " is enabled");
            for (int i = menus.Count - 1; i >= 0; i--)
                menus[i].HideDropDown();
            item.PerformClick();
        }

        /// <summary>
        /// Right-clicks a tree node (the click selects it), opens the tree's context menu there as
        /// the click does (its Opening handlers run, the tree its source) and clicks one of its items.
        /// </summary>
        public void TreeMenu(TreeNode node, string itemName) {
            var treeView = Get<TreeView>("treeView");
            var center = centerOf(node);
            Invoke(treeView, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, center.X, center.Y, 0));
            settle();
            Assert.Same(node, treeView.SelectedNode);
            var item = (ToolStripItem)Field(Form, itemName);
            ContextMenuStrip menu = treeView.ContextMenuStrip;
            Assert.Same(menu, item.Owner);
            menu.Show(treeView, center);
            Assert.True(item.Available && item.Enabled, itemName + " is offered");
            menu.Close();
            item.PerformClick();
        }

        /// <summary>Double-clicks a tree node as the mouse does (the object attributes of an object node).</summary>
        public void DoubleClick(TreeNode node) {
            Select(node);
            var center = centerOf(node);
            Invoke(Get<TreeView>("treeView"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, center.X, center.Y, 0));
        }

        /// <summary>Reads the whole buffer of a log object's attribute panel (Read all, then Read); the record count it shows.</summary>
        public static string ReadLogBuffer(Control panel) {
            var count = (TextBox)Field(panel, "textBoxLogBufferRecordCount");
            ((CheckBox)Field(panel, "checkBoxLogBufferReadAll")).Checked = true;
            ((Button)Field(panel, "buttonReadLogBuffer")).PerformClick();
            Pump(() => count.Text != "" && count.Text != "0", 10000, "the buffer is read");
            return count.Text;
        }

        public T Get<T>(string fieldName) {
            return (T)Field(Form, fieldName);
        }

        public static object Field(object owner, string name) {
            for (Type t = owner.GetType(); t != null; t = t.BaseType) {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Invoke(object owner, string method, params object[] args) {
            for (Type t = owner.GetType(); t != null; t = t.BaseType) {
                var m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null) {
                    try {
                        return m.Invoke(owner, args);
                    } catch (TargetInvocationException ex) {
                        throw new Exception(method + ": " + ex.InnerException, ex.InnerException);
                    }
                }
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }

        /// <summary>The device nodes of the scan tree.</summary>
        public List<TreeNode> Devices {
            get { return ((TreeNode)Field(Form, "scanTreeNode")).Nodes.Cast<TreeNode>().ToList(); }
        }

        /// <summary>The tree node of one object of one scanned device.</summary>
        public TreeNode ObjectNode(int device, BACnetObjectType type, int instance) {
            foreach (TreeNode deviceNode in Devices) {
                if (((BACnetDevice)deviceNode.Tag).DeviceNumber != device)
                    continue;
                foreach (TreeNode typeNode in deviceNode.Nodes) {
                    foreach (TreeNode objNode in typeNode.Nodes) {
                        var o = objNode.Tag as BACnetObject;
                        if (o != null && o.ObjId.Type == type && o.ObjId.InstNum == instance)
                            return objNode;
                    }
                }
            }
            throw new Exception(string.Format("no tree node for {0} {1}:{2}", device, type, instance));
        }

        /// <summary>Selects a tree node as a click does and waits for the main window's reads.</summary>
        public void Select(TreeNode node) {
            var treeView = Get<TreeView>("treeView");
            treeView.SelectedNode = node;
            settle();
        }

        /// <summary>Waits while the main window reads what a selection shows.</summary>
        private static void settle() {
            DateTime end = DateTime.Now.AddMilliseconds(500);
            Pump(() => DateTime.Now > end, 5000, "select");
        }

        /// <summary>The middle of a tree node, scrolled into view.</summary>
        private static System.Drawing.Point centerOf(TreeNode node) {
            node.EnsureVisible();
            return new System.Drawing.Point(node.Bounds.X + node.Bounds.Width / 2, node.Bounds.Y + node.Bounds.Height / 2);
        }

        /// <summary>The first open window of the given type, waited for.</summary>
        public static T WaitForm<T>(int timeoutMs = 10000) where T : Form {
            T found = null;
            Pump(() => (found = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, timeoutMs, "window " + typeof(T).Name);
            return found;
        }
    }
}
