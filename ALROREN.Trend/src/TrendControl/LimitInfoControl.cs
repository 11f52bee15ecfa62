/*
 * Shows a popup listing limit rows, each a dashed line in the row's colour followed by black text.
 * InfoTextRows holds pairs: a text, then its colour as "R,G,B". OnPaint sets the height from the
 * number of pairs, draws each pair, and then sets the width to the widest row before drawing the
 * border. A mouse move over the popup pushes it off the pointer, and the popup hides when there
 * are no rows.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ALROREN.Trend.TrendControl
{
    public class LimitInfoControl : Control
    {
        private const int labelDistanceToBorder = 3;

        private int labelHeight = 12;

        /// <summary>
        /// Entries are read in pairs, so the count must be even and each second entry must be a
        /// comma-separated colour.
        /// </summary>
        public List<string> InfoTextRows { get; set; }
        private Font labelFont = new Font("Arial", 8, FontStyle.Regular);
        public Boolean RightClapped = false;


        private TrendCtrl tr;

        public LimitInfoControl(TrendCtrl tr)
        {
            this.tr = tr;
            this.MouseMove += new MouseEventHandler(LimitInfoControl_MouseMove);
            this.Width = 10;
            this.Height = 10;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphic = e.Graphics;

            SizeF stringSize = graphic.MeasureString("W", labelFont);
            // The height is the measured line height times the pair count plus 6; with no rows the
            // method returns before drawing, leaving the border undrawn.
            if (InfoTextRows.Count > 0)
                this.Height = (int)(stringSize.Height * (InfoTextRows.Count / 2) + 6);
            else
                return;

            int labelWidth = 0;
            int maxLabelWidth = 0;

            for (int i = 0; i < InfoTextRows.Count; i += 2)
            {
                string infoTextRow = InfoTextRows[i];
                // Each of R, G and B must parse as a number from 0 to 255, or the colour
                // construction throws.
                string[] colorString = InfoTextRows[i + 1].Split(new Char[] { ',' });

                Color infoRowColor = System.Drawing.Color.FromArgb(
                    Convert.ToInt16(colorString[0]),
                    Convert.ToInt16(colorString[1]),
                    Convert.ToInt16(colorString[2])
                );

                stringSize = graphic.MeasureString(infoTextRow, labelFont);
                // i steps by 2, so i / 2 is the row number; pair 1 (i = 2) is centred at (int)(12
                // * 1.5 + 3) = 21.
                Point rowLocation = new Point(labelDistanceToBorder, (int)((labelHeight * (i / 2 + 0.5)) + labelDistanceToBorder));

                // With the default one-pixel pen this draws 3 on, 2 off, 9 on, 2 off, repeated
                // over the 20-pixel line.
                float[] pattern = new float[] { 3, 2, 9, 2 };
                int length = 20;

                Point start = new Point(rowLocation.X, rowLocation.Y);
                Point end = new Point(rowLocation.X + length, rowLocation.Y);

                Pen pen = new System.Drawing.Pen(new SolidBrush(infoRowColor));
                pen.DashPattern = pattern;
                graphic.DrawLine(pen, start, end);



                RectangleF stringRectangle = new RectangleF(
                                                        new PointF(
                                                            rowLocation.X + length + 5,
                                                            rowLocation.Y - (labelHeight * 0.5f)),
                                                        stringSize
                                                    );

                graphic.DrawString(infoTextRow, labelFont, new SolidBrush(System.Drawing.Color.Black), stringRectangle);

                // A row's width is the text width plus 9 for the margins, 20 for the line and 5
                // for the gap; 100 px of text gives 134.
                labelWidth = (int)(stringSize.Width + labelDistanceToBorder * 3 + length + 5);

                if (labelWidth > maxLabelWidth)
                    maxLabelWidth = labelWidth;

            }
            // The width is only known after every row has been measured, so it is set here, before
            // the border uses it.
            Width = maxLabelWidth;

            Rectangle border = new Rectangle(
                0,
                0,
                Width - 1,
                Height - 1);
            graphic.DrawRectangle(System.Drawing.Pens.Black, border);
        }

        private void LimitInfoControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Same jump as the other info popups: the right edge (RightClapped) or the left edge
            // lands on the pointer, and the bottom edge ends one pixel below it.
            if (e.X > 0 && RightClapped)
                Location = new Point(Location.X - (Width - e.X), (Location.Y - (Height - e.Y - 1)));
            else if (e.X > 0 && !RightClapped)
                Location = new Point(Location.X + e.X, (Location.Y - (Height - e.Y - 1)));

            if (InfoTextRows.Count == 0)
                this.Hide();
        }

    }
}
