using System;
using System.Collections.Generic;
using System.Drawing;

namespace ALROREN.Trend.TrendControl
{
    /// <summary>
    /// YAxis base class
    /// </summary>
    /// <remarks>
    /// Class for all YAxis.
    /// </remarks>
    public class YAxis
    {
        /// <summary>
        /// Ergänzt die Skaleneilstriche um den Absatz-Versatz
        /// </summary>
        internal const int scaledist = 5;

        #region --- Private Fields ---
        /// <summary>
        /// Stays null until set from outside; the constructor never assigns it.
        /// </summary>
        private Nullable<double> maxObjVal;
        private Nullable<double> minObjVal;
        private Color col;

        /// <summary>
        /// Max and Min start as the owned curve's extremes through SetExtremes in the constructor.
        /// </summary>
        private double max;
        private double min;
        private int tickCount;
        private int positionX;
        private bool anchorRight;

        /// <summary>
        /// Each new axis starts in automatic scaling.
        /// </summary>
        private YScaleType scaleType = YScaleType.Auto;
        /// <summary>
        /// Starts at 0.001 and is lowered by GetMaxLabWidth to the finest resolution of the curves
        /// assigned to an analog axis.
        /// </summary>
        private double resolution = 0.001;
        #endregion --- Private Fields ---

        #region --- Internal Fields ---
        internal CurveSubset OwnedSubset;
        internal ChartArea OwnerArea;

        /// <summary>
        /// Null for a main axis; a linked axis points to the one main axis it belongs to.
        /// </summary>
        private YAxis linkedMainYAxis = null;
        /// <summary>
        /// The main axis's children. Entries are only ever added here, through the LinkedMainYAxis
        /// setter.
        /// </summary>
        private List<YAxis> linkedYAxisList = new List<YAxis>();

        /// <summary>
        /// in Pixel, um wieviel das Scalenlabel in Y-Richtung vom Scale-Strich verschoben angebracht wird
        /// </summary>
        /// <remarks>
        /// Für Analog-Achse 8, für Binary-Achse auch
        /// </remarks>
        internal int ScaleTextYOffset = 8;
        #endregion --- Internal Fields ---

        #region --- Public Fields ---
        /// <summary>
        /// holds fonttype and bold style of labels and displayed y-values on main y-axis
        /// </summary>
        public Font YAxisFont = new Font("Arial", 8);
        #endregion --- Public Fields ---

        #region --- Constructors and destructors ---
        /// <summary>
        /// Generiert eine neue YAxis mit den angegebenen owner-Werten.
        /// </summary>
        /// <param name="ar">owner-ChartArea</param>
        /// <param name="ownedSubset">owner-Kurve</param>
        public YAxis(ChartArea ar, CurveSubset ownedSubset)
        {
            OwnerArea = ar;
            OwnedSubset = ownedSubset;
            // Needs OwnedSubset, so it must come after the owner fields are assigned.
            SetExtremes();
            tickCount = 0;
            // Starts at the left edge of the plot area, just inside the rounded border.
            PositionX = ar.DistanceLeft + ar.EdgeRadius;
            AnchorRight = false;
            AxisColor = Color.Black;
        }
        #endregion --- Constructors and destructors ---

        #region --- Properties ---
        #region --- Properties Internal ---
        /// <summary>
        /// Gets the oberste Pixelposition für das Tooltip
        /// </summary>
        internal int ToolTipTop
        {
            get
            {
                return OwnerArea.Top + OwnerArea.EdgeRadius;
            }
        }

        /// <summary>
        /// Gets the unterste Pixelposition für das Tooltip
        /// </summary>
        internal int ToolTipBottom
        {
            get
            {
                return OwnerArea.Bottom - OwnerArea.EdgeRadius;
            }
        }

        /// <summary>
        /// Gets the left margin pixel position for tooltips
        /// </summary>
        internal int ToolTipLeft
        {
            get
            {
                // A right-anchored axis has its labels to the right of the line, so the tooltip
                // band extends right; otherwise it extends left. The band is ten pixels narrower
                // than the label width.
                if(anchorRight)
                    return PositionXAbsolute;
                else
                    return PositionXAbsolute - (GetMaxLabWidth() - 10);
            }
        }

        /// <summary>
        /// Gets the right margin pixel position for tooltips
        /// </summary>
        internal int ToolTipRight
        {
            get
            {
                if(anchorRight)
                    return PositionXAbsolute + (GetMaxLabWidth() - 10);
                else
                    return PositionXAbsolute;
            }
        }

        /// <summary>
        /// Gets if at least one linked Y-Axis to this main Y-Axis is currently displayed.
        /// </summary>
        internal bool AnyLinkedDisplayed
        {
            get
            {
                bool isDisplayed = false;
                // True as soon as one linked axis shows its curve; false for an empty list.
                for(int c=0;c<this.LinkedYAxisList.Count;c++)
                {
                    if(this.LinkedYAxisList[c].OwnedSubset.DisplayCurve == true)
                    {
                        isDisplayed = true;
                        break;
                    }
                }
                return isDisplayed;
            }
        }

        /// <summary>
        /// Gets or sets the main Y-Axis to which this Y-Axis should be linked
        /// </summary>
        /// <remarks>Children can only have one parent, but parents can have many children</remarks>
        internal YAxis LinkedMainYAxis
        {
            get
            {
                return linkedMainYAxis;
            }
            set
            {
                linkedMainYAxis = value;
                // Setting the same parent twice adds this axis to its list twice. Changing the
                // parent never removes it from the old parent's list.
                if(value != null)
                    value.LinkedYAxisList.Add(this);
            }
        }

        /// <summary>
        /// Gets the list of Y-Axes linked to this Y-Axis.
        /// </summary>
        internal List<YAxis> LinkedYAxisList
        {
            get
            {
                return linkedYAxisList;
            }
        }
       #endregion --- Properties Internal ---

        #region --- Properties Public ---
        /// <summary>
        /// Gets or sets the scaletype (Auto, Manual,Obj-MinMax) for the items of this y-axis
        /// </summary>
        public YScaleType ScaleType
        {
            get
            {
                return scaleType;
            }
            set
            {
                scaleType = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum value from the object to which this y-axis belongs
        /// </summary>
        public Nullable<double> MaxObjVal
        {
            get
            {
                return maxObjVal;
            }
            set
            {
                maxObjVal = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum value from the object to which this y-axis belongs
        /// </summary>
        public Nullable<double> MinObjVal
        {
            get
            {
                return minObjVal;
            }
            set
            {
                minObjVal = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of the axis
        /// </summary>
        public Color AxisColor
        {
            get
            {
                return col;
            }
            set
            {
                col = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum value for inserting y-values by user
        /// </summary>
        public double Max
        {
            get
            {
                return max;
            }
            set
            {
                max = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum value for inserting y-values by user
        /// </summary>
        public double Min
        {
            get
            {
                return min;
            }
            set
            {
                min = value;
            }
        }

        /// <summary>
        /// Gets or sets the property resolution, e.g. 0.1 or 0.01 or 1...
        /// </summary>
        public double Resolution
        {
            get
            {
                return resolution;
            }
            set
            {
                resolution = value;
            }
        }


        /// <summary>
        /// Gets or sets the number of ticks (small indicators for scaling values)
        /// </summary>
        public int TickCount
        {
            get
            {
                return tickCount;
            }
            set
            {
                tickCount = value;
            }
        }

        /// <summary>
        /// Gets or sets the pixelposition of the app area where the y-axis gets drawn
        /// </summary>
        public int PositionX
        {
            get
            {
                return positionX;
            }
            set
            {
                positionX = value;
            }
        }

        /// <summary>
        /// Gets the position of the y-axis, absolutely positioned to the control area
        /// </summary>
        /// <remarks>Absolute means the position is relativ to the trendcontrol itself and not the chart area. 
        /// This value is dependand on the possibilty, whether the y-Axis was created, to anchor right.</remarks>
        public int PositionXAbsolute
        {
            get
            {
                // Mirrors positionX from the control's right edge. For example, Width 800,
                // positionX 60 and EdgeRadius 5 give 745.
                if(anchorRight)
                    return OwnerArea.ParentTrendControl.Width - positionX + OwnerArea.EdgeRadius;
                else
                    return positionX;
            }
        }

        /// <summary>
        /// Gets or sets the AnchorRight point where the other side of the axis is at the right area edge of the control
        /// </summary>
        public bool AnchorRight
        {
            get
            {
                return anchorRight;
            }
            set
            {
                anchorRight = value;
            }
        }
        #endregion --- Properties Public ---
        #endregion --- Properties ---

        #region --- Methods ---
        /// <summary>
        /// GetMaxLabel for supporting the method of tooltips showing y-value
        /// </summary>
        internal int GetMaxLabWidth()
        {
            // Resets the font to size 8 on every call, so any shrink to size 7 below applies only
            // to this measurement.
            YAxisFont = new Font("Arial",8);
            // A new Graphics is created on each call and is disposed before returning.
            Graphics g = OwnerArea.ParentTrendControl.CreateGraphics();
            var pointArea = OwnerArea;
            int maxlabelWidth = 0;
            // For a binary area the width comes from the longest state text among the curves
            // assigned to this axis.
            if(pointArea is BinaryArea)
            {
                string longestsBinaryValue = "";
                for(int i = 0;i < pointArea.PtSubsets.Count;++i)
                {
                    if(pointArea.PtSubsets[i].AssignedYAxis == this)
                    {
                        string[] subsetBinaryValues = pointArea.PtSubsets[i].BinaryValues;
                        for(int j = 0;j < subsetBinaryValues.Length;++j)
                        {
                            SizeF stringSize = g.MeasureString(subsetBinaryValues[j],YAxisFont);
                            int stringWidth = (int)stringSize.Width;
                            if(maxlabelWidth < stringWidth)
                            {
                                maxlabelWidth = stringWidth;
                                longestsBinaryValue = subsetBinaryValues[j];
                            }
                        }
                    }
                }
                // Texts longer than eight characters switch to the 7-point font and are measured
                // again.
                if(longestsBinaryValue.Length > 8)
                {
                    YAxisFont = new Font("Arial",7);
                    maxlabelWidth = (int)g.MeasureString(longestsBinaryValue,YAxisFont).Width;
                }
            }
            else if(pointArea is AnalogArea)
            {
                // Starts at 1, so a curve resolution coarser than 1 never widens the decimal part.
                double generallyResolution = 1;
                string maxAbsolutvalueOnYAxis = "";
                string minAbsolutvalueOnYAxis = "";
                for(int i = 0;i < pointArea.PtSubsets.Count;++i)
                {
                    if(pointArea.PtSubsets[i].AssignedYAxis == this)
                    {
                        if(pointArea.PtSubsets[i].Resolution < generallyResolution)
                            generallyResolution = pointArea.PtSubsets[i].Resolution;
                        ((AnalogYAxis)this).Resolution = generallyResolution;
                        // Keeps the longest truncated integer part of the curve maxima, and
                        // separately of the minima.
                        if(((int)pointArea.PtSubsets[i].Maxy).ToString().Length > maxAbsolutvalueOnYAxis.Length)
                            maxAbsolutvalueOnYAxis = ((int)pointArea.PtSubsets[i].Maxy).ToString();
                        if(((int)pointArea.PtSubsets[i].Miny).ToString().Length > minAbsolutvalueOnYAxis.Length)
                            minAbsolutvalueOnYAxis = ((int)pointArea.PtSubsets[i].Miny).ToString();
                    }
                }
                // Splits on both ',' and '.' so the decimal part is found under any culture. For
                // example, "0.01" gives ",00" below.
                string[] resolutionStringSplit = generallyResolution.ToString().Split(new char[] { ',', '.' });
                string commaPartOfResolution = "";
                if(resolutionStringSplit.Length == 2)
                {
                    commaPartOfResolution = ",0";
                    string commaPartResString = resolutionStringSplit[1];
                    for(int i = 0;i < commaPartResString.Length;++i)
                    {
                        // Only the leading zeros of the decimal part are counted. For example,
                        // 0.25 gives ",0" and 0.001 gives ",000".
                        if(commaPartResString[i] == '0')
                            commaPartOfResolution += "0";
                        else
                            break;
                    }
                }
                // A sample text with the widest integer part plus the decimal places, used to
                // estimate the label width.
                string waterMarkForMaxMinXSize = maxAbsolutvalueOnYAxis + commaPartOfResolution;
                string stringWithMoreCharacters = waterMarkForMaxMinXSize;
                SizeF textSize = g.MeasureString(waterMarkForMaxMinXSize,YAxisFont);
                maxlabelWidth = (int)textSize.Width;
                waterMarkForMaxMinXSize = minAbsolutvalueOnYAxis + commaPartOfResolution;
                textSize = g.MeasureString(waterMarkForMaxMinXSize,YAxisFont);
                int secondCompareValue = (int)textSize.Width;
                if(maxlabelWidth < secondCompareValue)
                {
                    stringWithMoreCharacters = waterMarkForMaxMinXSize;
                    maxlabelWidth = secondCompareValue;
                }
                if(stringWithMoreCharacters.Length > 8)
                {
                    YAxisFont = new Font("Arial",7);
                    textSize = g.MeasureString(stringWithMoreCharacters,YAxisFont);
                    maxlabelWidth = (int)textSize.Width;
                }
            }
            // Adds the width of "ww" as padding beside the label.
            int paddingWidth = (int)g.MeasureString("ww",YAxisFont).Width;
            g.Dispose();
            return maxlabelWidth + paddingWidth;
        }
        #endregion --- Methods ---

        #region --- Auxiliary Methods ---
        /// <summary>
        /// Rundet en decimal Varible auf oder Ab
        /// </summary>
        /// <param name="valueRound">Wert auf einer Seite um den gerundet wird</param>
        /// <param name="resolution">Auflösung des Wertes auf welchen gerundet wird</param>
        /// <param name="roundUp">Wenn True soll auf den nächsten Wert aufgerundet werde, wenn False abfderundet</param>
        /// <returns>Gerundeter Decimal Wert in angegebener Auflösung</returns>
        internal decimal DoubleInResolution(decimal valueRound,double resolution,bool roundUp)
        {
            // Goes through double, so decimal precision is lost beyond what a double can hold.
            return (decimal)DoubleInResolution((double)valueRound,resolution,roundUp);
        }

        /// <summary>
        /// Rundet en double Varible auf oder Ab
        /// </summary>
        /// <param name="valueRound">Wert auf einer Seite um den gerundet wird</param>
        /// <param name="resolution">Auflösung des Wertes auf welchen gerundet wird</param>
        /// <param name="roundUp">Wenn True soll auf den nächsten Wert aufgerundet werde, wenn False abfderunder</param>
        /// <returns>Gerundeter double wert in angegebener Auflösung</returns>
        internal double DoubleInResolution(double valueRound,double resolution,bool roundUp)
        {
            double retVal = 0.0;

            try
            {
                //determine the count of after comma digits of the given resolution.
                long countOfCommaDigits = 0;
                // Resolutions of 1 or more, or of 0 or less, give zero decimal digits, which
                // rounds to whole numbers. For example, 0.01 gives 2 digits.
                if(resolution > 0 && resolution < 1)
                    countOfCommaDigits = Convert.ToInt64(Math.Ceiling(Math.Abs(Math.Log10(resolution))));

                // Truncates toward zero, so for a negative value the fraction below is negative
                // too.
                long valueRoundInt = (long)valueRound;

                decimal valueRoundCommaDigits = (decimal)valueRound - valueRoundInt;

                double quadra = Math.Pow(10,countOfCommaDigits);

                // Keeps the fraction as whole steps of the resolution digits. For example, 3.456
                // at 0.01 gives 45, which is not exact, so rounding up yields 3.46 and rounding
                // down yields 3.45.
                long valRoundCommaDigitsInReso =(long)(valueRoundCommaDigits * (decimal)quadra);
                // Exact values are returned unchanged in either direction.
                bool isInResolution = (decimal)valRoundCommaDigitsInReso == valueRoundCommaDigits * (decimal)quadra;

                if(roundUp == true)
                {
                    if(isInResolution == false && valueRoundCommaDigits > 0)
                    {
                        valRoundCommaDigitsInReso += 1;
                    }
                }
                else//(abrunden)
                {
                    if(isInResolution == false && valueRoundCommaDigits < 0)
                    {
                        valRoundCommaDigitsInReso -= 1;
                    }
                }
                // "Wert aufgeteilt auf Nachkomma und Vorkommastellen".
                retVal = valueRoundInt + (valRoundCommaDigitsInReso / quadra); 

            }
            catch(Exception e1)
            {
                throw e1;
            }
            return retVal;
        }
        #endregion --- Auxiliary Methods ---

        #region --- SetMinMax Auf Manuelle inputs ---
        /// <summary>
        /// Setzt die Min/Max auf die Extremwerte der zugehörigen Kurve.
        /// </summary>
        public void SetExtremes()
        {
            // Both values are overwritten with the curve extremes, replacing any manual entries.
            Max = OwnedSubset.Maxy;
            Min = OwnedSubset.Miny;
        }
        #endregion --- Manuelle Input Min /Max Auge Type ---
    }//end Class YAxis
}//end Namespace
