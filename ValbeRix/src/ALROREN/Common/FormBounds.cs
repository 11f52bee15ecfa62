using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ALROREN.Common
{
  /// <summary>
  /// Keeps a window's place in the settings as text: "x;y;width;height;state", the bounds the
  /// window has when it is neither minimized nor maximized, and whether it is maximized (state 1)
  /// or not (0). GetBounds gives that text for a form, ApplyBounds puts a form back there.
  /// </summary>
  public static class FormBounds
  {
    public static string GetBounds(Form form)
    {
      // RestoreBounds holds the normal bounds while the form is minimized or maximized.
      Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
      int state = form.WindowState == FormWindowState.Maximized ? 1 : 0;
      return string.Format(CultureInfo.InvariantCulture, "{0};{1};{2};{3};{4}", bounds.X, bounds.Y, bounds.Width, bounds.Height, state);
    } // GetBounds()

    /// <summary>
    /// Text that does not parse leaves the form as it is. Bounds that no screen shows any more
    /// (a screen was removed) are moved onto the primary screen, keeping their size.
    /// </summary>
    public static void ApplyBounds(Form form, string boundsText)
    {
      if (string.IsNullOrWhiteSpace(boundsText))
      {
        return;
      }
      string[] parts = boundsText.Split(';');
      int[] values = new int[5];
      if (parts.Length < 4)
      {
        return;
      }
      for (int i = 0; i < parts.Length && i < values.Length; i++)
      {
        if (!int.TryParse(parts[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out values[i]))
        {
          return;
        }
      }
      if (values[2] <= 0 || values[3] <= 0)
      {
        return;
      }

      Rectangle bounds = new Rectangle(values[0], values[1], values[2], values[3]);
      bool visible = false;
      foreach (Screen screen in Screen.AllScreens)
      {
        if (screen.WorkingArea.IntersectsWith(bounds))
        {
          visible = true;
          break;
        }
      }
      if (!visible)
      {
        Rectangle area = Screen.PrimaryScreen.WorkingArea;
        bounds.Location = area.Location;
      }

      form.StartPosition = FormStartPosition.Manual;
      form.WindowState = FormWindowState.Normal;
      form.Bounds = bounds;
      if (values[4] == 1)
      {
        form.WindowState = FormWindowState.Maximized;
      }
    } // ApplyBounds()
  } // FormBounds class

} // namespace ALROREN.Common
