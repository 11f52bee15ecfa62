#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using ALROREN.Collections.Generic;
using ALROREN.Trend.TrendControl;

#endregion

namespace ALROREN.Trend.TrendControl
{
	/// <summary>
	/// All information belonging to one curve
	/// </summary>
	public class CurveSubset
	{
		#region Private Attributes
		private string[] binaryValues;
		private bool isBinary = false;
		private int maxBinary = -1;

		private double resolution;
		private string unit;
		private YAxis assignedYAxis;
		private ChartArea area = null;

		private string firstLegendString;
		private string secondLegendString;
		private string thirdLegendString;

		/// <summary>
		/// PointArray keeps insertion order for time lookups and indexing; PunkteArraySortedY holds
		/// the same points ordered by Y value so Miny and Maxy can read its ends.
		/// </summary>
		private List<YValueTimePoint> pointArray = new List<YValueTimePoint>();

		internal SortedArrayList<YValueTimePoint> PunkteArraySortedY = new SortedArrayList<YValueTimePoint>();
		#endregion

		#region Public Attributes
		public object CurveTaggedInfo;
		public bool WidgetsOn;
		public bool XAxisVisible;
		public bool YAxisVisible;
		public DateTime MaxTimeX;
		public DateTime MinTimeX;

		public Color CurveColor;
		public Color LimitFirstColor;
		public string DescriptionLimitFirst;
		public double ValueLimitFirst;
		public bool ActiveLimitFirst;

		public Color LimitSecondColor;
		public string DescriptionLimitSecond;
		public double ValueLimitSecond;
		public bool ActiveLimitSecond;

		public WidgetTypes Widget;

		public const double StartOffsetFaktor = 0.015;
		#endregion

		#region Constructor
		public CurveSubset(ChartArea area)
		{
			this.area = area;
			// Assigning through the property, not the field, also builds the sorted Y list with
			// its comparer, AutoSort and duplicate settings.
			this.PointArray = new List<YValueTimePoint>();
			// Eight empty entries mean IsBinary starts false and maxBinary stays -1 until
			// BinaryValues is set with a non-empty entry.
			this.binaryValues = new string[8];
			for (int c = 0; c < 8; c++)
			{
				this.binaryValues[c] = "";
			}
			this.Unit = "";

			this.Resolution = 1;

			this.FirstLegendString = "";
			this.SecondLegendString = "";
			this.CurveColor = Color.Black;

			this.XAxisVisible = true;
			this.YAxisVisible = true;
			this.WidgetsOn = true;

			this.MinTimeX = DateTime.Now;
			// One second apart so the time range is never zero-width before any point arrives.
			this.MaxTimeX = DateTime.Now.AddSeconds(1);

			this.DisplayCurve = true;
			this.ShowInTrendConfigurationAndLegend = true;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Tag ist der Tag der einzelnen Kurvenspur aus der Triobas-Datenbank
		/// </summary>
		public object Tag { get; set; }
		/// <summary>
		/// CurveDesign - Legt die Optik, bzw das Aussehen einer Kurve fest.
		/// </summary>
		public CurveDesignInfo CurveDesign { get; set; }
		/// <summary>
		/// Werden die Kurven unter der Kurvenkonfiguration und in der Legende als Name aufgelistet, wobei Anklickbar sind
		/// </summary>
		public bool ShowInTrendConfigurationAndLegend { get; set; }
		public bool DisplayCurve { get; set; }
		/// <summary>
		/// Path to images which will be painted, if binary mode is activated
		/// </summary>
		public string[] BinaryValues
		{
			get { return binaryValues; }
			set
			{
				// The array is kept by reference; editing its entries later does not recompute
				// isBinary or maxBinary, only reassigning the property does.
				this.binaryValues = value;
				this.isBinary = false;
				// maxBinary ends as the highest index holding a non-empty entry, e.g. entries at 0
				// and 3 give 3. An all-empty array leaves maxBinary at its previous value.
				for (int c = 0; c < value.Length; c++)
				{
					if (value[c] != "")
					{
						this.isBinary = true;
						this.maxBinary = c;
					}
				}
			}
		}
		/// <summary>
		/// List of all data points
		/// </summary>
		public List<YValueTimePoint> PointArray
		{
			get { return this.pointArray; }
			set
			{
				this.pointArray = value;
				// The sorted list is rebuilt from scratch so Miny and Maxy always match the newly
				// assigned list.
				this.PunkteArraySortedY = new SortedArrayList<YValueTimePoint>();
				this.PunkteArraySortedY.Comparer = new YValueTimePointComparer(false);
				this.PunkteArraySortedY.AutoSort = true;
				this.PunkteArraySortedY.DuplicatesAllowed = true;
				this.PunkteArraySortedY.AddRange(this.PointArray);
			}
		}
		/// <summary>
		/// Resulution which should be shown in Y-Axis
		/// </summary>
		public double Resolution
		{
			get { return this.resolution; }
			set { this.resolution = value; }
		}
		/// <summary>
		/// Unit which should be shown in Y-Axis
		/// </summary>
		public string Unit
		{
			get { return this.unit; }
			set { this.unit = value; }
		}
		/// <summary>
		/// Assigned Y-Axis in which this curve should be shown
		/// </summary>
		public YAxis AssignedYAxis
		{
			get
			{
				// The error event is raised but null is still returned, so callers must handle a
				// missing axis themselves.
				if (null == this.assignedYAxis)
					this.Area.ParentTrendControl.ReleaseErrorEvent("No Y-axis already has been assigned to this subset until now.", TrendControlErrorEventType.DefinitionError);
				return this.assignedYAxis;
			}
			set { this.assignedYAxis = value; }
		}
		/// <summary>
		/// Chart Area from which this curve operates
		/// </summary>
		public ChartArea Area
		{
			get { return this.area; }
			set { this.area = value; }
		}
		/// <summary>
		/// Highest value of all data points
		/// </summary>
		public double Maxy
		{
			get
			{
				if (this.PunkteArraySortedY.Count > 0)
				{
					// The sorted list is in ascending Y order, so the last entry is the highest
					// value. An empty curve reports 1 here and 0 in Miny, a 0..1 default range.
					return this.PunkteArraySortedY[this.PunkteArraySortedY.Count - 1].YValue;
				}
				else
					return 1;
			}
		}
		/// <summary>
		/// Lowest value of all data points
		/// </summary>
		public double Miny
		{
			get
			{
				if (this.PunkteArraySortedY.Count > 0)
				{
					return this.PunkteArraySortedY[0].YValue;
				}
				else
					return 0;
			}
		}
		private string objectTag = "";
		/// <summary>
		/// ObjTag
		/// </summary>
		public string ObjTag
		{
			get
			{
				return this.objectTag;
			}
			set
			{
				this.objectTag = value;
			}
		}
		/// <summary>
		/// FirstLegendString
		/// </summary>
		public string FirstLegendString
		{
			get { return this.firstLegendString; }
			set { this.firstLegendString = value; }
		}
		/// <summary>
		/// SecondLegendString
		/// </summary>
		public string SecondLegendString
		{
			get { return this.secondLegendString; }
			set { this.secondLegendString = value; }
		}
		/// <summary>
		/// ThirdLegendString
		/// </summary>
		public string ThirdLegendString
		{
			get { return this.thirdLegendString; }
			set { this.thirdLegendString = value; }
		}
		#endregion

		#region Public Methods
		public bool IsBinary
		{
			get
			{
				return this.isBinary;
			}
		}
		/// <summary>
		/// Set color for the particular curve
		/// </summary>
		/// <param name="col">Color</param>
		public void SetColor(Color col)
		{
			this.CurveColor = col;
		}
		/// <summary>
		/// Award new data point
		/// </summary>
		/// <param name="np">YValueTimePoint instance containing new data pont</param>
		public void AddPoint(YValueTimePoint np)
		{
			// In binary mode a value above the last configured entry has no image to show, so the
			// point is flagged empty but still stored and still counted in the ranges.
			if (this.isBinary && np.YValue > maxBinary)
				np.IsEmpty = true;
			try
			{
				// Both lists must receive the point together; adding only to PointArray would
				// leave Miny and Maxy stale.
				this.PointArray.Add(np);
				this.PunkteArraySortedY.Add(np);
				// The first point sets both ends of the range; MaxTimeX is one second (10,000,000
				// ticks) later so the range never has zero width.
				if (this.PointArray.Count == 1)
				{
					this.MinTimeX = np.TimeX;
					this.MaxTimeX = np.TimeX.AddTicks(10000000L);
				}
				else
				{
					// else-if is enough here because MinTimeX is never greater than MaxTimeX once
					// the first point has set them.
					if (np.TimeX > this.MaxTimeX)
						this.MaxTimeX = np.TimeX;
					else if (np.TimeX < this.MinTimeX)
						this.MinTimeX = np.TimeX;
				}
			}
			catch (Exception eError)
			{
				if (null == this.PointArray)
				{
					string strError = string.Format("Fehler in AddPoint (Objekt Tag = {0}; ; Nullinstanz für Punktearray: \n\n{1}", this.ObjTag, eError.ToString());
					this.Area.ParentTrendControl.ReleaseErrorEvent(strError, TrendControlErrorEventType.InvalidParameters);
				}
				else
				{
					string strError = string.Format("Fehler in AddPoint (Objekt Tag = {0}; Sonstiger Fehler: \n\n{1}", this.ObjTag, eError.ToString());
					this.Area.ParentTrendControl.ReleaseErrorEvent(strError, TrendControlErrorEventType.NothingSpecial);
				}
				// Exactly one of these two asserts fails in debug builds, depending on whether
				// PointArray is null, so every caught error also stops in the debugger.
				System.Diagnostics.Debug.Assert(null!=this.PointArray, "Fehler in AddPoint (Objekt Tag = " + this.ObjTag + "; Nullinstanz für Punktearray: \n\n" + eError.ToString());
				System.Diagnostics.Debug.Assert(null ==this.PointArray, "Fehler in AddPoint (Objekt Tag = " + this.ObjTag + "; Sonstiger Fehler: \n\n" + eError.ToString());
			}
		}
		/// <summary>
		/// Get particular data point by measurement time
		/// </summary>
		/// <param name="t">Measurement time in seek data point</param>
		/// <returns>YValueTimePoint object containing data point</returns>
		public YValueTimePoint GetPointByTime(DateTime t)
		{
			// When no point matches, this marker comes back with IsEmpty set, never null.
			YValueTimePoint np = new YValueTimePoint();
			np.IsEmpty = true;
			np.IsPseudo = false;
			try
			{
				foreach (YValueTimePoint pn in this.PointArray)
				{
					// Exact timestamp equality, down to the tick; the first match in insertion
					// order wins.
					if (pn.TimeX == t)
					{
						np = pn;
						break;
					}
				}
			}
			catch (Exception eError)
			{
				if (null == this.PointArray)
				{
					string strError = string.Format("Fehler in GetPointTime (Objekt Tag = {0}; Nullinstanz für Punktearray (gesuchter Punktezeitstempel = {1}): \n\n{2}", this.ObjTag, t, eError.ToString());
					this.Area.ParentTrendControl.ReleaseErrorEvent(strError, TrendControlErrorEventType.InvalidParameters);
				}
				else
				{
					string strError = string.Format("Fehler in GetPointTime (Objekt Tag = {0}; Sonstiger Fehler (gesuchter Punktezeitstempel = {1}): \n\n{2}", this.ObjTag, t, eError.ToString());
					this.Area.ParentTrendControl.ReleaseErrorEvent(strError, TrendControlErrorEventType.NothingSpecial);
				}
				System.Diagnostics.Debug.Assert(null != this.PointArray, "Fehler in GetPointTime (Objekt Tag = " + this.ObjTag + "; Nullinstanz für Punktearray (gesuchter Punktezeitstempel = " + t.ToString() + "): \n\n" + eError.ToString());
				System.Diagnostics.Debug.Assert(null == this.PointArray, "Fehler in GetPointTime (Objekt Tag = " + this.ObjTag + "; Sonstiger Fehler (gesuchter Punktezeitstempel = " + t.ToString() + "): \n\n" + eError.ToString());
			}
			return np;
		}
		/// <summary>
		/// Get particular data point by index of the list of all data points in PointArray
		/// </summary>
		/// <param name="i">Position of data point in PointArray</param>
		/// <returns>YValueTimePoint object containing data point</returns>
		public YValueTimePoint GetPointByIndex(int i)
		{
			// Only the upper bound is checked; a negative index reaches the list indexer. An index
			// that is too high raises the error event and returns null.
			if (this.PointArray.Count > i)
			{
				return this.PointArray[i];
			}
			else
			{
				string strError = string.Format("Fehler in GetPointIndex: Zugriffsindex zu hoch (Objekt Tag = {0}; Punktstelle = {1}", this.ObjTag, i);
				this.Area.ParentTrendControl.ReleaseErrorEvent(strError, TrendControlErrorEventType.NothingSpecial);
				return null;
			}
		}
		#endregion
	}
}
