// Stand-in for Telerik's commercial scheduler (Telerik.WinControls.UI.AppointmentBackgroundInfo); no
// package registry serves it. Own code, written from the calls of Lannonex.ScheduleUI: the colours an
// appointment is drawn with, found by Id.
using System.Drawing;

namespace Telerik.WinControls.UI
{
  public class AppointmentBackgroundInfo
  {
    public AppointmentBackgroundInfo(int id, string name, Color backColor)
    {
      Id = id;
      Name = name;
      BackColor = backColor;
      BackColor2 = backColor;
      BorderColor = Color.Gray;
      BorderColor2 = Color.Gray;
      SelectedBorderColor = Color.Black;
      ForeColor = Color.Black;
      DateTimeColor = Color.Black;
      ShadowColor = Color.Gray;
      GradientAngle = 90f;
    }

    public int Id { get; private set; }

    public string Name { get; private set; }

    public Color BackColor { get; set; }

    public Color BackColor2 { get; set; }

    public GradientStyles GradientStyle { get; set; }

    public float GradientAngle { get; set; }

    public float GradientPercentage { get; set; }

    public BorderBoxStyle BorderBoxStyle { get; set; }

    public Color BorderColor { get; set; }

    public Color BorderColor2 { get; set; }

    public Color SelectedBorderColor { get; set; }

    public Color ForeColor { get; set; }

    /// <summary>The colour of the start time drawn before the summary.</summary>
    public Color DateTimeColor { get; set; }

    public Color ShadowColor { get; set; }

    public ShadowStyle ShadowStyle { get; set; }

    public int ShadowWidth { get; set; }
  }
}
