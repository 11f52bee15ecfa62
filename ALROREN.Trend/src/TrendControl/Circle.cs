/*
 * Defines a round marker by filling the inherited polygon with eight offsets from the origin,
 * forming an octagon inside a 6 by 6 box.
 */
using System.Drawing;

namespace ALROREN.Trend.TrendControl
{
	/// <summary>
	/// Circle object
	/// </summary>
	public class Circle : Widget, IWidget
	{
		#region Constructor
		public Circle()
			: base()
		{
		}
		#endregion

		#region IWidget-Members
		/// <summary>
		/// Set the appearance to a circle
		/// </summary>
		public void SetShape()
		{
			this.polygon = new Point[8];
			// Points follow the outline in order, so each pair of neighbouring entries forms one
			// edge.
			this.polygon[0] = new Point(-1, -3);
			this.polygon[1] = new Point(1, -3);
			this.polygon[2] = new Point(3, -1);
			this.polygon[3] = new Point(3, 1);
			this.polygon[4] = new Point(1, 3);
			this.polygon[5] = new Point(-1, 3);
			this.polygon[6] = new Point(-3, 1);
			this.polygon[7] = new Point(-3, -1);
		}
		#endregion
	}

}
