/*
 * Holds two settable viewer colours and turns "r,g,b" text into an opaque Color.
 */
using System;
using System.Drawing;

namespace ALROREN.Trend
{
    internal static class Colors
    {
        #region Farben.

        public static Color ViewerBackgroundColor { get; set; }
        public static Color ViewerGridLineColor { get; set; }

        public static Color FromRgb(string rgbToken)
        {
             // Reads only the first three comma-separated parts, so "200,200,0" gives red 200,
             // green 200, blue 0; fewer parts throw.
             string[] parts = rgbToken.Split(',') ;

                    return Color.FromArgb(
                        Convert.ToInt32(parts[0]),
                        Convert.ToInt32(parts[1]),
                        Convert.ToInt32(parts[2]));
        }
        #endregion
    }
}
