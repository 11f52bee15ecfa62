using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;

namespace Lannonex.ScheduleUI
{
	[Obfuscation(Exclude=true, ApplyToMembers=false)]
    public class ScheduleLegend : System.Windows.Forms.Control
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The pen with wich we draw the scale.
		/// </summary>
        private Pen scalePen;
		/// <summary>
		/// The brush with which we draw text.
		/// </summary>
		private SolidBrush textBrush;
		/// <summary>
		/// The tooltip with which we show the values of the legend.
		/// </summary>
		private ToolTip toolTip;

		/// <summary>
		/// Position x of the mouse.
		/// </summary>
		private int mouseX;
		/// <summary>
		/// Position y of the mouse.
		/// </summary>
		private int mouseY;

        /// <summary>
        /// The brushes used for drawing the Scale.
        /// </summary>
		private ScheduleBrushes scheduleBrushes;

		public ScheduleLegend()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// create the pen and the brush for drawing text and lines.
            Color color = Color.Black;
			scalePen = new Pen(color);
			textBrush = new SolidBrush(color);

			// initialize the tooltip for showing legend details in a popup
			// when the user hovers the mouse of the control.
			MouseMove += new MouseEventHandler(ScheduleLegend_MouseMove);
			MouseHover += new EventHandler(ScheduleLegend_MouseHover);
			toolTip = new ToolTip();
			toolTip.Active = true;
		}

        /// <summary>
        /// The brushes to draw the legend.
        /// </summary>
		internal ScheduleBrushes ScheduleBrushes
		{
			set
			{
				// New brushes appear only on the next paint, because this setter does not
				// invalidate.
				this.scheduleBrushes = value;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The pen and brush are released whether or not disposing is true, and nulled so a
			// second Dispose skips them.
			if (textBrush != null)
			{
				textBrush.Dispose();
				textBrush = null;
			}
			if (scalePen != null)
			{
				scalePen.Dispose();
				scalePen = null;
			}
			base.Dispose(disposing);
		}

		protected override void OnResize(System.EventArgs e)
		{
			// Band widths depend on the control size, so the whole legend is repainted.
			Invalidate();
		}

		protected override void OnMove(EventArgs e)
		{
			Invalidate();
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			if (this.scheduleBrushes == null || this.scheduleBrushes.LegendArray == null)
			{
				return;
			}
			int countItems = this.scheduleBrushes.LegendArray.Length;
			float bandWidth = this.getBandWidth(Convert.ToInt32(this.ClientRectangle.Width));
			for (int i = 0; i < countItems; i++)
			{
				float legPosStart = this.convert2Pos(bandWidth, i, countItems);
				float legPosEnd = this.convert2Pos(bandWidth, i + 1, countItems);
				legPosEnd = Math.Min(legPosEnd, bandWidth);
				// Now calculate the pos of the control. Remember that legend.Width can be wider than control.
				float posX = this.ClientRectangle.X + legPosStart;
				// Keeps each band's left edge inside the visible area, because the band can be
				// wider than the clip.
				posX = Math.Min(posX, this.ClientRectangle.Right-1);
				if (i < this.scheduleBrushes.LegendArray.Length)
				{
					// Two pixels are taken off each band to leave a gap between items, but the
					// width never drops below 1.
					Rectangle rect = new Rectangle(Convert.ToInt32(posX), Convert.ToInt32(this.ClientRectangle.Y),
						Math.Max(Convert.ToInt32(legPosEnd - legPosStart) - 2, 1),	// one pixel distance between the items
                        Convert.ToInt32(this.ClientRectangle.Height-1));
					// The gradient depends on rect, so a new brush is made for each item and
					// disposed right after the fill.
					System.Drawing.Drawing2D.LinearGradientBrush brush = ScheduleGrid.CreateLinearGradientBrush(
						rect, this.scheduleBrushes.LegendArray[i].Brush);
                    pe.Graphics.FillRectangle(brush, rect);
					brush.Dispose();
					brush = null;
					TextRenderer.DrawText(pe.Graphics, this.scheduleBrushes.LegendArray[i].Text, this.Font, rect,
						Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
				}
			}
			base.OnPaint (pe);
		}



		private void ScheduleLegend_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.mouseX = e.X;
			this.mouseY = e.Y;
		}

		private void ScheduleLegend_MouseHover(object sender, System.EventArgs e)
		{
			if (this.scheduleBrushes == null || this.scheduleBrushes.LegendArray == null)
			{
				return;
			}
			int countItems = this.scheduleBrushes.LegendArray.Length;
			int bandWidth = getBandWidth(this.Width);
			if (bandWidth <= 0)
			{
				return;
			}
			// Uses the position stored by MouseMove, because MouseHover carries no coordinates.
			int legendDetailIndex = this.convert2Index(countItems, mouseX, bandWidth);
			if (legendDetailIndex < this.scheduleBrushes.LegendArray.Length)
			{
				toolTip.SetToolTip(this, this.scheduleBrushes.LegendArray[legendDetailIndex].Text);
			}
			else
			{
				toolTip.SetToolTip(this, 
                    string.Format("x={0}, y={1}, index={2}", this.mouseX, this.mouseY, legendDetailIndex));
			}
		}

        /// <summary>
        /// When drawing the detail represented by a specific position, this method
        /// helps to calculate the width of a band on which we can paint in any case.
        /// If the legend contains parts for example colors or strings, and we want to
        /// place on it symbols for weekday and time, we have to choose a band width, which
        /// is big enough for these symbols. For this reason we can never draw wider than 
        /// the width of the control.
        /// </summary>
        /// <param name="maxWidth">Maximum width of the object to be drawn.</param>
        /// <returns>Width to be used for calculations.</returns>
        private int getBandWidth(int maxWidth)
		{
			int detailWidth = 100; // minimum width for any single item in the legend.
			// Requires scheduleBrushes and its LegendArray to be non-null, as both callers check
			// first.
			int countItems = this.scheduleBrushes.LegendArray.Length;
			int width = maxWidth - 1;
			// Items get at most 100 pixels each, and the band never exceeds the control width
			// minus one. For example, a 1000-pixel control with 3 items gives min(999, 300) = 300.
			// With no items the width is 0.
			if (width > (countItems * detailWidth))
			{
				width = (countItems * detailWidth);
			}
			return width;
		}

		/// <summary>
		/// Left edge of item detailValue when the band is split evenly into maxValue parts. For
		/// example, band 300, item 1 of 3 gives 100. Passing i + 1 gives the right edge.
		/// </summary>
		private float convert2Pos(float bandWidth, int detailValue, int maxValue)
		{
			int temp1 = detailValue;
            float temp2 = bandWidth * temp1;
            float temp3 = temp2 / maxValue;
			return temp3;
		}

		private int convert2Index(int countItems, int detailPos, int maxPos)
		{
			// now this is no problem anymore because we always draw the full scale
			// from 0 to maxValue, therefore the last detailIndex will never exceed
			// the maximum range. If we did dynamic detailleveling we would have to add
			// the hours to the maximum value etc. for calculating the correct value of
			// the scale at this calculation.
            int nenner = maxPos;
            int detailIndex = countItems * detailPos;
            // The integer division runs before the float cast, so the index is truncated. For
            // example, 3 items at x = 150 over 300 pixels gives 450 / 300 = 1. A maxPos of 0
            // throws DivideByZeroException.
            float result = (float)(detailIndex / nenner);
			int calcValue = Convert.ToInt32(result);
			// Points to the right of the band map to the last item, so the result never exceeds
			// countItems - 1.
			return Math.Min(calcValue, countItems-1);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ScheduleLegend
			// 
			this.ResumeLayout(false);

		}
		#endregion
	}
}
