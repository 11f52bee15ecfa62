// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls), the commercial control suite
// whose scheduler Lannonex.ScheduleUI uses; no package registry serves it. Own code, written from the calls
// of 007: only the members they use exist.
namespace Telerik.WinControls
{
  /// <summary>How an appointment background is filled.</summary>
  public enum GradientStyles
  {
    /// <summary>BackColor only.</summary>
    Solid,
    /// <summary>From BackColor to BackColor2 at GradientAngle.</summary>
    OfficeGlass
  }

  /// <summary>The frame of an appointment: a single line of BorderColor.</summary>
  public enum BorderBoxStyle
  {
    SingleBorder
  }

  /// <summary>Appointments are drawn without shadow.</summary>
  public enum ShadowStyle
  {
    None
  }
}
