using System;
using System.Threading;
using System.Windows.Forms;

using ALROREN.Common;

namespace ValbeRix
{
  /// <summary>
  /// Only one instance may run; a second launch brings the existing window to the foreground and
  /// exits.
  /// </summary>
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static int Main()
    {
      try
      {
        // Detect other instances and change to foreground
        string mutexName = SingleInstance.GetMutexName();
        // The mutex is created without taking ownership; WaitOne(0) then tests it without
        // blocking. It is held for the whole life of the message loop, because the using block
        // encloses Application.Run.
        using (Mutex mutex = new Mutex(false, mutexName))
        {
          if (!mutex.WaitOne(0, false))
          {
            SingleInstance.SetForeground();
            return 0;
          }
          // Must run before any form is created, which is why it comes before MainForm is
          // constructed.
          Application.EnableVisualStyles();
          Application.SetCompatibleTextRenderingDefault(false);
          MainForm mainfrm = new MainForm();
          if (mainfrm.Init())
          {
            Application.Run(mainfrm);
            return mainfrm.ReturnCode;
          }
        }
      } catch (Exception exc)
      {
        MessageBox.Show(exc.ToString());
      }
      // Returns -1 when Init fails or an exception was shown; 0 means another instance already
      // exists.
      return -1;
    } // Main()
  } // Program class

} // namespace ValbeRix
