using ALROREN.Trend.TrendControl;

namespace ALROREN.Trend
{
    // stores the design information of a curve of an object
    public class CurveObjectDesignInfo
    {
        public string ObjectName;
        public int CurveId;
        public int CurveIndexInArea;
        public string TemplateName;
        public int CorrespondingAreaPosition;
        public CurveDesignInfo CurveDesign;

        /// <summary>
        /// CurveDesign is created here, so it is never null on a new instance, but callers may
        /// still replace it with null.
        /// </summary>
        public CurveObjectDesignInfo()
        {
            this.CurveDesign = new CurveDesignInfo();
        }
    }
}
