using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ValbeRix.Tests.Jobs
{
    /// <summary>
    /// One running ValbeRix for the job tests: started on its own UI thread as Program.Main does it
    /// (MainForm, Init, Show, the Load's idle pass), scanned once through File > Scan with the scan
    /// wizard worked by a timer. Tests run their steps on that thread through <see cref="Run"/>;
    /// modal dialogs are worked by the handler given to <see cref="OnDialog"/>.
    /// </summary>
    public static class ValbeRixSession
    {
        private static MainForm mainForm;
        private static Func<Form, bool> dialogHandler;
        private static readonly object gate = new object();
        /// <summary>Exceptions that reached the message loop, and texts of message boxes seen.</summary>
        public static readonly List<string> Errors = new List<string>();
        public static readonly List<string> Messages = new List<string>();

        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            MethodInfo m = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return m.Invoke(owner, args);
        }

        /// <summary>Works each modal dialog that opens while <paramref name="act"/> runs; the
        /// handler returns true once it has dealt with (closed) the form.</summary>
        public static void OnDialog(Func<Form, bool> handler) { dialogHandler = handler; }

        public static void Run(Action<MainForm> act)
        {
            Start();
            Exception error = null;
            mainForm.Invoke((MethodInvoker)delegate
            {
                try { act(mainForm); } catch (Exception ex) { error = ex; }
            });
            dialogHandler = null;
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Pumps the UI thread until <paramref name="done"/> or the timeout.</summary>
        public static bool WaitFor(Func<bool> done, int timeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        private static void Start()
        {
            lock (gate)
            {
                if (mainForm != null) return;
                var ready = new ManualResetEvent(false);
                Exception startError = null;
                var thread = new Thread(() =>
                {
                    try
                    {
                        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                        Application.ThreadException += (s, e) => Errors.Add(e.Exception.ToString());
                        var form = new MainForm();
                        form.Init();
                        bool scanning = false;
                        var timer = new System.Windows.Forms.Timer { Interval = 100 };
                        timer.Tick += (s, e) =>
                        {
                            workDialogs(form);
                            // MainForm_Loaded has run on the loop's first idle pass: scan once
                            if (scanning || Field<object>(form, "communicationHandler") == null) return;
                            scanning = true;
                            form.BeginInvoke((MethodInvoker)delegate
                            {
                                try { scan(form); mainForm = form; } catch (Exception ex) { startError = ex; }
                                ready.Set();
                            });
                        };
                        timer.Start();
                        Application.Run(form);
                    }
                    catch (Exception ex) { startError = ex; ready.Set(); }
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                if (!ready.WaitOne(120000)) throw new TimeoutException("start/scan");
                if (startError != null) throw new Exception("start/scan failed", startError);
            }
        }

        private static void scan(MainForm form)
        {
            dialogHandler = f =>
            {
                if (f.GetType().Name != "BACnetObjectWizardForm") return false;
                var next = Field<Button>(f, "buttonNext");
                var finish = Field<Button>(f, "buttonFinish");
                var selectAll = Field<Button>(Field<Control>(f, "devicesUC"), "buttonSelectAll");
                if (next.Visible && next.Enabled) next.PerformClick();
                else if (finish.Visible && finish.Enabled) finish.PerformClick();
                else if (selectAll.Visible && selectAll.Enabled) selectAll.PerformClick();
                return false;
            };
            // a scan that took over no device (the search still running at Finish) is done again
            for (int i = 0; i < 3 && Field<TreeNode>(form, "scanTreeNode").Nodes.Count == 0; i++)
                Call(form, "toolStripMenuItemFileScan_Click", form, EventArgs.Empty);
            dialogHandler = null;
        }

        private static bool busy;

        private static void workDialogs(MainForm form)
        {
            if (busy) return;
            busy = true;
            try
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (f == form || !f.Visible || !f.Modal) continue;
                    if (dialogHandler != null && dialogHandler(f)) continue;
                    if (f.GetType().Name == "MessageBoxForm" || f.GetType().FullName.StartsWith("System.Windows.Forms."))
                    {
                        Messages.Add(f.Text + ": " + messageText(f));
                        f.DialogResult = DialogResult.Cancel;
                        f.Close();
                    }
                }
            }
            catch (Exception ex) { Errors.Add(ex.ToString()); }
            finally { busy = false; }
        }

        private static string messageText(Control c)
        {
            string s = "";
            foreach (Control child in c.Controls) s += child.Text + " " + messageText(child);
            FieldInfo f = c.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (f != null) s += f.GetValue(c);
            return s;
        }

        private static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }
    }
}
