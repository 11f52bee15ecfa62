using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ALROREN.Common
{
  /// <summary>
  /// Helps a program run once per user: the name of the mutex that marks the running instance,
  /// and bringing that instance's main window to the foreground when a second one starts.
  /// </summary>
  public static class SingleInstance
  {
    [DllImport("user32.dll")]
    private static extern bool SetForegroundWindow(IntPtr hWnd);

    [DllImport("user32.dll")]
    private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

    [DllImport("user32.dll")]
    private static extern bool IsIconic(IntPtr hWnd);

    private const int SW_RESTORE = 9;

    /// <summary>
    /// One name per program file and user: the entry assembly's name and the hash of its path,
    /// so that two installations of the program do not block each other, and the user name.
    /// </summary>
    public static string GetMutexName()
    {
      Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
      string location = Path.GetFullPath(assembly.Location).ToLowerInvariant();
      return string.Format("{0}_{1:X8}_{2}", assembly.GetName().Name, location.GetHashCode(), Environment.UserName);
    } // GetMutexName()

    /// <summary>
    /// Brings the main window of the other running instance of this program to the foreground,
    /// restoring it when it is minimized. A process without a main window handle (as every other
    /// process is under Mono, which shares no window handles between processes) is left alone.
    /// </summary>
    public static void SetForeground()
    {
      Process current = Process.GetCurrentProcess();
      foreach (Process process in Process.GetProcessesByName(current.ProcessName))
      {
        if (process.Id == current.Id)
        {
          continue;
        }
        IntPtr hWnd = process.MainWindowHandle;
        if (hWnd == IntPtr.Zero)
        {
          continue;
        }
        if (IsIconic(hWnd))
        {
          ShowWindowAsync(hWnd, SW_RESTORE);
        }
        SetForegroundWindow(hWnd);
        break;
      }
    } // SetForeground()
  } // SingleInstance class

} // namespace ALROREN.Common
