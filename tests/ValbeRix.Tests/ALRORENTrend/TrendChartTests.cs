using System;
using ALROREN.Trend.TrendControl;
using Xunit;

namespace ValbeRix.Tests.ALRORENTrend
{
  public class TrendChartTests
  {
    /// <summary>
    /// An analog curve's Y axis spans from the lowest to the highest logged value, whatever the
    /// order in which the trend log records arrive; the points keep their time order.
    /// </summary>
    [Fact]
    public void AnalogYAxis_SpansLowestToHighestPoint()
    {
      var trendControl = new TrendCtrl();
      trendControl.AreasSequenceEnum = new[] { AreaType.AnalogArea };
      trendControl.AddNewSubsetToArea(0);
      var t0 = new DateTime(2026, 3, 1, 10, 0, 0, DateTimeKind.Local);
      trendControl.AddNewPointToAreaSubset(0, 0, t0, 21.0, false);
      trendControl.AddNewPointToAreaSubset(0, 0, t0.AddMinutes(15), 23.5, false);
      trendControl.AddNewPointToAreaSubset(0, 0, t0.AddMinutes(30), 19.5, false);
      trendControl.AddNewPointToAreaSubset(0, 0, t0.AddMinutes(45), 22.0, false);

      CurveSubset curve = trendControl.GetSubsetByAreaAndSubsetIndex(0, 0);
      Assert.Equal(19.5, curve.AssignedYAxis.Min);
      Assert.Equal(23.5, curve.AssignedYAxis.Max);
      Assert.Equal(new[] { 21.0, 23.5, 19.5, 22.0 }, curve.PointArray.ConvertAll(p => p.YValue));
    }
  }
}
