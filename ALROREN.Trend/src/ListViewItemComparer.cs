/*
 * Orders ListView rows by one column. Column 3 compares as dates, column 4 compares as numbers
 * among rows whose first cell has two characters, and any other column compares as text. Every
 * result's sign is flipped unless IsSortedAscending is set.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ALROREN.Trend
{
    public class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Index into SubItems of both rows; it must be below each row's subitem count or the
        /// lookup throws.
        /// </summary>
        public int SortedColumn;
        /// <summary>
        /// Defaults to false, so a new comparer sorts descending until this is set.
        /// </summary>
        public bool IsSortedAscending;

        public ListViewItemComparer()
        {
            SortedColumn = 0;
        }
        
        public ListViewItemComparer(int column)
        {
            SortedColumn = column;
        }

        public int Compare(object x, object y)
        {
            int result;
            string xs;
            string ys;

            if (SortedColumn == 4)
            {
                xs = ((ListViewItem)x).SubItems[4].Text;
                ys = ((ListViewItem)y).SubItems[4].Text;

                // If neither first cell has two characters, the two texts compare as strings;
                // otherwise a row whose first cell is not two characters long sorts before a
                // two-character row in ascending order.
                if (((ListViewItem)y).SubItems[0].Text.Length != 2 && ((ListViewItem)x).SubItems[0].Text.Length != 2)
                {
                    result = xs.CompareTo(ys);
                }
                else if (((ListViewItem)y).SubItems[0].Text.Length != 2)
                {
                    result = 1;
                }
                else if (((ListViewItem)x).SubItems[0].Text.Length != 2)
                {
                    result = -1;
                }
                else
                {
                    // Both values are parsed as doubles, so "3.5" precedes "10" although text
                    // order would put "10" first; text that fails to parse sorts before any
                    // number, and two failures count as equal.
                    double xd = 0;
                    bool yx = Double.TryParse(xs, out xd);

                    double yd = 0;
                    bool yy = Double.TryParse(ys, out yd);

                    if (!yx && yy)
                    {
                        result = -1;
                    }
                    else if (yx && !yy)
                    {
                        result = 1;
                    }
                    else if (!yx && !yy)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = xd.CompareTo(yd);
                    }
                }
            }
            else if (SortedColumn == 3)
            {
                xs = ((ListViewItem)x).SubItems[3].Text;
                ys = ((ListViewItem)y).SubItems[3].Text;

                // Dates follow the same scheme: an unparseable cell sorts before any valid date,
                // and two unparseable cells are equal.
                DateTime xt = DateTime.MinValue;
                bool tx = DateTime.TryParse(xs, out xt);

                DateTime yt = DateTime.MinValue;
                bool ty = DateTime.TryParse(ys, out yt);

                if (!tx && ty)
                {
                    result = -1;
                }
                else if (tx && !ty)
                {
                    result = 1;
                }
                else if (!tx && !ty)
                {
                    result = 0;
                }
                else
                {
                    result = xt.CompareTo(yt);
                }
            }
            else
            {
                xs = ((ListViewItem)x).SubItems[SortedColumn].Text;
                ys = ((ListViewItem)y).SubItems[SortedColumn].Text;

                result = xs.CompareTo(ys);
            }

            return IsSortedAscending ? result : -1 * result;
        } 
    }
}
