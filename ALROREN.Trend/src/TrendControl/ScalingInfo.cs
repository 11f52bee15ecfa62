/*
 * Declares the Y-axis drawing contract, the three scale modes and a plain struct carrying scale
 * extremes and deltas between axis code.
 */
using System.Drawing;

namespace ALROREN.Trend.TrendControl
{
    internal interface IYAxis
    {
        void Draw(Graphics g,int tickcount);
    }

    public enum YScaleType
    {
        Auto,
        Manual,
        ObjMinMax,
    }

    /// <summary>
    /// Struktur für die Übergabe von Y - Achsen Informationen
    /// </summary>
    public struct ScaleInfo
    {
        public double Max;
        public double Min;
        public double DeltaA;
        public double DeltaK;
        public double MaximumNew;
        public double MinimumNew;
        public double ScaleDifference;
    }
}
