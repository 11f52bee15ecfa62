// Stand-in for Telerik's commercial scheduler (Telerik.WinControls.UI.Appointment); no package
// registry serves it. Own code, written from the calls of Lannonex.ScheduleUI: an entry of a RadScheduler.
using System;

namespace Telerik.WinControls.UI
{
  public class Appointment
  {
    public Appointment()
    {
      Summary = "";
      ToolTipText = "";
    }

    public DateTime Start { get; set; }

    public TimeSpan Duration { get; set; }

    public DateTime End { get { return Start + Duration; } }

    /// <summary>The text drawn in the appointment.</summary>
    public string Summary { get; set; }

    public string ToolTipText { get; set; }

    /// <summary>The Id of the scheduler background that fills it; unknown ids take the first.</summary>
    public int BackgroundId { get; set; }

    /// <summary>Any status other than 0 is drawn with a dashed frame.</summary>
    public int StatusId { get; set; }
  }
}
