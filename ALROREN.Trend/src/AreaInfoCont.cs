/*
 * Holds per-area trend data. One class keeps an area's type, the design entries of its curves and
 * a sorted list of object tag information. The other pairs one curve design with the object name,
 * description, property id and analog flag it belongs to. Both are plain holders without logic,
 * filled and read directly by callers.
 */
using ALROREN.Collections.Generic;
using ALROREN.Trend.TrendControl;
using System.Collections.Generic;

namespace ALROREN.Trend
{
    // container class to store information of the curves within a area
    class  AreaInfoCont
    {
        private AreaType areaType;
        private List<CurveObjectDesignInfo> curves = new List<CurveObjectDesignInfo>();
        /// <summary>
        /// Starts as null, unlike the curve list, until a caller assigns it through
        /// ObjectBaseInformations.
        /// </summary>
        SortedArrayList<ObjectTagDataBaseInformation> objectBaseInformations;

        public AreaInfoCont(AreaType areaType)
        {
            this.AreaType = areaType;
        }

        #region Properties

        public AreaType AreaType
        {
            get { return this.areaType; }
            set { this.areaType = value; }

        }

        public List<CurveObjectDesignInfo> Curves
        {
            get { return this.curves; }
            set { this.curves = value; }
        }

        public SortedArrayList<ObjectTagDataBaseInformation> ObjectBaseInformations
        {
            get { return objectBaseInformations; }
            set { objectBaseInformations = value; }
        }
        #endregion
    }

    // container class to store information of a default curve within a area
    class ObjectCurveDefinitionAndDesignInfo
    {
        /// <summary>
        /// The instance created here is replaced by the constructor argument, which is stored as
        /// given, even if null.
        /// </summary>
        CurveObjectDesignInfo curveDesign = new CurveObjectDesignInfo();

        public string ObjectName = "";
        public string Description = "";
        public int PropertyId = -1;
        public bool IsAnalog = true;

        public ObjectCurveDefinitionAndDesignInfo(CurveObjectDesignInfo cur)
        {
            this.curveDesign = cur;
        }

        #region Properties

        public CurveObjectDesignInfo ObjCurveDesignInfo
        {
            get { return this.curveDesign; }
            set { this.curveDesign = value; }

        }


        #endregion
    }
}
