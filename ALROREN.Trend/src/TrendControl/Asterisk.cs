/*
 * Defines an asterisk marker by filling the inherited polygon with nine small offsets around the
 * origin; each call to SetShape replaces whatever points it held before.
 */
using System.Drawing;

namespace ALROREN.Trend.TrendControl
{
	/// <summary>
	/// Asterisk object
	/// </summary>
	public class Asterisk : Widget, IWidget
	{
		#region Constructor
		public Asterisk() : base()
		{
		}
		#endregion

		#region IWidget-Members
		/// <summary>
		/// Set the appearance to as asterisk
		/// </summary>
		public void SetShape()
		{
			this.polygon = new Point[9];
			// Each stroke runs out and returns to (0,0), so the three lines cross at the centre.
			this.polygon[0] = new Point(-3, -2);
			this.polygon[1] = new Point(3, 2);
			this.polygon[2] = new Point(0, 0);
			this.polygon[3] = new Point(-3, 2);
			this.polygon[4] = new Point(3, -2);
			this.polygon[5] = new Point(0, 0);
			this.polygon[6] = new Point(0, -3);
			this.polygon[7] = new Point(0, 3);
			this.polygon[8] = new Point(0, 0);
		}
		#endregion
	}

}
