/*
 * Draws a horizontal legend with one band per entry of the ScheduleBrushes legend array, each
 * filled with the entry's brush, outlined in black and labelled with the entry's text; hovering
 * over a band shows that entry's text as a tooltip. Painting and hover both derive band positions
 * from the same width (getBandWidth of Width) and the same proportional mapping, so a pointer
 * position maps back to the band drawn under it. MouseMove stores the pointer position in fields
 * that the hover handler reads later. Nothing is drawn or shown until the ScheduleBrushes property
 * has been set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeRix
{
    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
    public class ScheduleLegend : Control
    {
        /// <summary>
        /// Outlines every band; created black in the constructor and released in Dispose.
        /// </summary>
        private Pen scalePen;
        private SolidBrush textBrush;
        private ToolTip toolTip;
        /// <summary>
        /// Last pointer position seen by MouseMove, kept because the MouseHover event arguments
        /// carry no coordinates.
        /// </summary>
        private int mouseX;
        private int mouseY;
        /// <summary>
        /// Source of band brushes and texts; stays null until the internal setter runs, and every
        /// use first checks it for null.
        /// </summary>
        private ScheduleBrushes scheduleBrushes;
        private IContainer components;

        public ScheduleLegend()
        {
            InitializeComponent();

            Color baseColor = Color.Black;
            scalePen = new Pen(baseColor);
            textBrush = new SolidBrush(baseColor);

            MouseMove += ScheduleLegend_MouseMove;
            MouseHover += new EventHandler(ScheduleLegend_MouseHover);

            toolTip = new ToolTip();
            toolTip.Active = true;
        }

        /// <summary>
        /// Write-only; assigning it does not call Invalidate, so the new bands appear on the next
        /// repaint.
        /// </summary>
        internal ScheduleBrushes ScheduleBrushes
        {
            set { scheduleBrushes = value; }
        }

        /// <summary>
        /// The pen and brush are released whatever disposing is, and set to null so a second call
        /// skips them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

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

        /// <summary>
        /// Band widths depend on Width, so a resize forces a full repaint.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            if (this.scheduleBrushes == null || this.scheduleBrushes.LegendArray == null)
            {
                return;
            }

            int colorArrayLen = this.scheduleBrushes.LegendArray.Length;
            // Bands are laid out across the control Width, the same width the hover handler uses.
            RectangleF bounds = ClientRectangle;
            // Example: Width 501 with 3 entries gives 500, capped to 3 * 100 = 300, so the bands
            // fill only the left 300 pixels.
            float bandWidth = getBandWidth(Width);

            for (int i = 0; i < colorArrayLen; i++)
            {
                // Band i spans bandWidth * i / n to bandWidth * (i + 1) / n; with 300 and n = 3,
                // band 1 covers 100 to 200.
                float startPos = convert2Pos(bandWidth, i, colorArrayLen);
                float endPos = convert2Pos(bandWidth, i + 1, colorArrayLen);
                // Keeps the last band's right edge from passing the computed total width.
                endPos = Math.Min(endPos, bandWidth);

                float xpos = bounds.X + startPos;
                // Keeps the left edge inside the control so a band never starts past the last
                // pixel.
                xpos = Math.Min(xpos, bounds.Right - 1f);

                RectangleF areaF = new RectangleF(xpos, bounds.Y, endPos - startPos, bounds.Height - 1f);

                // TextRenderer takes an integer Rectangle, so the float band is rounded for the
                // label while the fill uses exact floats.
                Rectangle areaT = new Rectangle(Convert.ToInt32(xpos), Convert.ToInt32(bounds.Y), Convert.ToInt32(endPos - startPos), Convert.ToInt32(bounds.Height - 1f));

                if (i < this.scheduleBrushes.LegendArray.Length)
                {
                    pe.Graphics.FillRectangle(this.scheduleBrushes.LegendArray[i].Brush, areaF);
                    pe.Graphics.DrawRectangle(scalePen, xpos, bounds.Y, endPos - startPos, bounds.Height - 1f);

                    // Labels are centred in their band and cut with an ellipsis when the band is
                    // too narrow.
                    TextRenderer.DrawText(pe.Graphics, this.scheduleBrushes.LegendArray[i].Text, Font,
                        areaT,
                        Color.Black, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }

            base.OnPaint(pe);
        }

        /// <summary>
        /// Only records the position; the tooltip text is chosen when the hover event fires.
        /// </summary>
        private void ScheduleLegend_MouseMove(object sender, MouseEventArgs e)
        {
            this.mouseX = e.X;
            this.mouseY = e.Y;
        }

        private void ScheduleLegend_MouseHover(object sender, EventArgs e)
        {
            if (this.scheduleBrushes != null && this.scheduleBrushes.LegendArray != null)
            {
                int countItems = this.scheduleBrushes.LegendArray.Length;
                int maxPos = getBandWidth(Width);
                // A Width of 1 or less gives a band width of 0 or below; returning here avoids
                // dividing by zero in convert2Index.
                if (countItems == 0 || maxPos <= 0)
                {
                    return;
                }
                // Example: 3 entries, maxPos 300, mouseX 250 gives 750 / 300 = 2; mouseX 400,
                // right of the bands, gives 4, clamped to 2.
                int itemNr = convert2Index(countItems, this.mouseX, maxPos);
                if (itemNr < this.scheduleBrushes.LegendArray.Length)
                {
                    toolTip.SetToolTip(this, this.scheduleBrushes.LegendArray[itemNr].Text);
                }
                else
                {
                    toolTip.SetToolTip(this, string.Format("x={0}, y={1}, index={2}", this.mouseX, this.mouseY, itemNr));
                }
            }
        }

        /// <summary>
        /// Float math, so band edges are fractional and adjacent bands share an edge exactly.
        /// </summary>
        private float convert2Pos(float bandWidth, int detailValue, int maxValue)
        {
            return bandWidth * detailValue / maxValue;
        }

        /// <summary>
        /// Integer division truncates toward zero, and the upper clamp makes any point at or past
        /// the right edge select the last entry.
        /// </summary>
        private int convert2Index(int countItems, int detailPos, int maxPos)
        {
            return Math.Min(Convert.ToInt32(countItems * detailPos / maxPos), countItems - 1);
        }

        /// <summary>
        /// Width minus one leaves room for the right outline; each entry gets at most 100 pixels.
        /// Reads LegendArray without a null check, so callers check it first.
        /// </summary>
        private int getBandWidth(int maxWidth)
        {
            int widthMin = 100;
            int countItems = scheduleBrushes.LegendArray.Length;
            int bandWidth = maxWidth - 1;
            if (bandWidth > (countItems * widthMin))
            {
                bandWidth = countItems * widthMin;
            }
            return bandWidth;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ResumeLayout(false);
        }
    }
}
