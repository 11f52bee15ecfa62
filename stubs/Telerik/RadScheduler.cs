// Stand-in for Telerik's commercial scheduler (Telerik.WinControls.UI.RadScheduler); no package
// registry serves it. Own code, written from the calls of Lannonex.ScheduleUI: a plain control that holds the
// appointments and backgrounds it is given and draws the appointments in one column per day, from the
// first to the last day that has one (or the DayCount days from FirstDay), with the hours of the day
// from top to bottom; GetAppointmentAt and GetDateTimeAt find what lies under a point.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
  public class RadScheduler : Control
  {
    private const int HeaderHeight = 20;
    private const int HourWidth = 40;

    public RadScheduler()
    {
      SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
      BackColor = Color.White;
      Appointments = new SchedulerCollection<Appointment>(this);
      Backgrounds = new SchedulerCollection<AppointmentBackgroundInfo>(this);
      // The default background: the first one, used for appointments with an unknown BackgroundId.
      Backgrounds.Add(new AppointmentBackgroundInfo(1, "None", Color.White));
    }

    public SchedulerCollection<Appointment> Appointments { get; private set; }

    public SchedulerCollection<AppointmentBackgroundInfo> Backgrounds { get; private set; }

    /// <summary>The first day shown; null: the first day that has an appointment.</summary>
    public DateTime? FirstDay { get; set; }

    /// <summary>The number of days shown from FirstDay; 0: up to the last day that has an appointment.</summary>
    public int DayCount { get; set; }

    /// <summary>The text over a day's column; null: the date.</summary>
    public Func<DateTime, string> DayHeaderText { get; set; }

    private void getLayout(out DateTime first, out int days, out float dayWidth, out float hourHeight)
    {
      first = FirstDay ?? (Appointments.Count > 0 ? Appointments.Min(a => a.Start.Date) : DateTime.Today);
      DateTime last = Appointments.Count > 0 ? Appointments.Max(a => a.Start.Date) : first;
      days = DayCount > 0 ? DayCount : Math.Max(1, (int)(last - first).TotalDays + 1);
      dayWidth = Math.Max(1f, (float)(ClientSize.Width - HourWidth) / days);
      hourHeight = Math.Max(1f, (float)(ClientSize.Height - HeaderHeight) / 24);
    }

    private RectangleF getBounds(Appointment appointment, DateTime first, float dayWidth, float hourHeight)
    {
      return new RectangleF(
        HourWidth + (float)(appointment.Start.Date - first).TotalDays * dayWidth + 2,
        HeaderHeight + (float)appointment.Start.TimeOfDay.TotalHours * hourHeight,
        dayWidth - 4,
        Math.Max(Font.Height, (float)appointment.Duration.TotalHours * hourHeight));
    }

    /// <summary>The appointment drawn at point (the last drawn, on top), or null.</summary>
    public Appointment GetAppointmentAt(Point point)
    {
      DateTime first; int days; float dayWidth, hourHeight;
      getLayout(out first, out days, out dayWidth, out hourHeight);
      return Appointments.LastOrDefault(a => getBounds(a, first, dayWidth, hourHeight).Contains(point));
    }

    /// <summary>The day and time of day at point, or null outside the days.</summary>
    public DateTime? GetDateTimeAt(Point point)
    {
      DateTime first; int days; float dayWidth, hourHeight;
      getLayout(out first, out days, out dayWidth, out hourHeight);
      if(point.X < HourWidth || point.Y < HeaderHeight)
        return null;
      int day = (int)((point.X - HourWidth) / dayWidth);
      double hours = Math.Min((point.Y - HeaderHeight) / hourHeight, 24 - 1.0 / 60);
      return day < days ? first.AddDays(day).AddMinutes(Math.Floor(hours * 60)) : (DateTime?)null;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      Graphics g = e.Graphics;

      DateTime first; int days; float dayWidth, hourHeight;
      getLayout(out first, out days, out dayWidth, out hourHeight);

      using(var gridPen = new Pen(Color.LightGray))
      using(var textBrush = new SolidBrush(ForeColor))
      {
        for(int hour = 0; hour < 24; hour++)
        {
          float y = HeaderHeight + hour * hourHeight;
          g.DrawLine(gridPen, 0, y, ClientSize.Width, y);
          g.DrawString(string.Format("{0:00}:00", hour), Font, textBrush, 2, y + 1);
        }
        for(int day = 0; day < days; day++)
        {
          float x = HourWidth + day * dayWidth;
          g.DrawLine(gridPen, x, 0, x, ClientSize.Height);
          DateTime date = first.AddDays(day);
          g.DrawString(DayHeaderText != null ? DayHeaderText(date) : date.ToShortDateString(), Font, textBrush, x + 2, 2);
        }
      }

      foreach(Appointment appointment in Appointments)
        drawAppointment(g, appointment, getBounds(appointment, first, dayWidth, hourHeight));
    }

    private void drawAppointment(Graphics g, Appointment appointment, RectangleF rect)
    {
      AppointmentBackgroundInfo background = Backgrounds.FirstOrDefault(b => b.Id == appointment.BackgroundId) ?? Backgrounds.FirstOrDefault()
        ?? new AppointmentBackgroundInfo(0, "", Color.White);

      using(Brush fill = background.GradientStyle == GradientStyles.OfficeGlass && rect.Width > 0 && rect.Height > 0
        ? (Brush)new LinearGradientBrush(rect, background.BackColor, background.BackColor2, background.GradientAngle)
        : new SolidBrush(background.BackColor))
      {
        g.FillRectangle(fill, rect);
      }
      using(var border = new Pen(background.BorderColor))
      {
        if(appointment.StatusId != 0)
          border.DashStyle = DashStyle.Dash;
        g.DrawRectangle(border, rect.X, rect.Y, rect.Width, rect.Height);
      }

      string time = appointment.Start.ToShortTimeString();
      float textLeft = g.MeasureString(time, Font).Width + 4;
      using(var timeBrush = new SolidBrush(background.DateTimeColor))
        g.DrawString(time, Font, timeBrush, rect.Location);
      using(var textBrush = new SolidBrush(background.ForeColor))
        g.DrawString(appointment.Summary, Font, textBrush,
          new RectangleF(rect.X + textLeft, rect.Y, Math.Max(0, rect.Width - textLeft), rect.Height));
    }
  }

  /// <summary>A list of the scheduler that redraws it when it changes.</summary>
  public class SchedulerCollection<T> : Collection<T>
  {
    private readonly Control owner;

    internal SchedulerCollection(Control owner)
    {
      this.owner = owner;
    }

    protected override void InsertItem(int index, T item)
    {
      base.InsertItem(index, item);
      owner.Invalidate();
    }

    protected override void RemoveItem(int index)
    {
      base.RemoveItem(index);
      owner.Invalidate();
    }

    protected override void SetItem(int index, T item)
    {
      base.SetItem(index, item);
      owner.Invalidate();
    }

    protected override void ClearItems()
    {
      base.ClearItems();
      owner.Invalidate();
    }
  }
}
