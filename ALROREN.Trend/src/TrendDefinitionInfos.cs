using System;
using System.Collections.Generic;

namespace ALROREN.Trend
{
    // own class for storing a complete Trend definition
    class TrendDefinitionInfos
    {
        /// <summary>
        /// Upper limit on the number of curves one trend may hold.
        /// </summary>
        public const int MaxCurvesInTrend = 10;
        public TrendConfigurationInfo TrendConfigurationDetails = null;
        public List<TrendProperty> TrendObjectProperties = null;

        #region CTOR

        public TrendDefinitionInfos()
        {
        }
        
        #endregion

        /// <summary>
        /// Compares the equality of two TrendDefinitionInfos. 
        /// Works like Java.Object.Equals.
        /// </summary>
        /// <param name="trendDefInfo"></param>
        /// <param name="curvesOnly"></param>
        /// <returns></returns>
        public bool Equals(TrendDefinitionInfos trendDefInfo, bool curvesOnly)
        {
            //to improve performance the least expensive comparisons (pointer,etc...) are used
            //before comparing deep in collections
            bool returnFlag = true;

            //checks if TrendConfigurationDetails are equal
            if (!curvesOnly)
            {
                // Compares references only; two separately built configurations with equal values
                // count as different.
                if (trendDefInfo.TrendConfigurationDetails != TrendConfigurationDetails)
                    returnFlag = false;
            }
            //check if both TrendObjectProperties list are valid and same in size
            if ((trendDefInfo.TrendObjectProperties != null) && (TrendObjectProperties == null))
                returnFlag = false;
            else if ((trendDefInfo.TrendObjectProperties == null) && (TrendObjectProperties != null))
                returnFlag = false;
            else if ((trendDefInfo.TrendObjectProperties == null) && (TrendObjectProperties == null))
                returnFlag = true;
            else if (trendDefInfo.TrendObjectProperties.Count == TrendObjectProperties.Count)
            {
                //compares each entry (each entrie  is a TrendProperty)
                for (int i = 0; i < TrendObjectProperties.Count; i++)
                {
                    // When both references exist, name and property id must match at the same
                    // index, so the same properties in a different order are unequal.
                    if ((trendDefInfo.TrendObjectProperties[i].ObjPropRef != null) && (TrendObjectProperties[i].ObjPropRef != null))
                    {
                        //check if each single OBCE (General BACnet object) property pair maches
                        if (trendDefInfo.TrendObjectProperties[i].ObjPropRef.ObjName != TrendObjectProperties[i].ObjPropRef.ObjName)
                            returnFlag = false;
                        if (trendDefInfo.TrendObjectProperties[i].ObjPropRef.PropertyID != TrendObjectProperties[i].ObjPropRef.PropertyID)
                            returnFlag = false;
                    }
                    //an entrie is null but the other not
                    else if (!((trendDefInfo.TrendObjectProperties[i].ObjPropRef == null) && (TrendObjectProperties[i].ObjPropRef == null)))
                        returnFlag = false;
                    // Leaves the loop at the first mismatch; the flag cannot become true again
                    // afterwards.
                    if (!returnFlag)//stop foreach (becaus false was returned)
                        break;
                }
            }
            else
                returnFlag = false;

            // A null trendDefInfo argument throws before this point when it is dereferenced.
            return returnFlag;
        }

        /// <summary>
        /// Throws if TrendConfigurationDetails is null. Areas and curve configs are rebuilt through
        /// AddArea and AddCurveConfig, so curve colours are taken from the position in the colour
        /// list, not copied from the source configs.
        /// </summary>
        public TrendDefinitionInfos Clone()
        {
            TrendDefinitionInfos trendClone = new TrendDefinitionInfos();

            trendClone.TrendConfigurationDetails = new TrendConfigurationInfo();
            trendClone.TrendConfigurationDetails.BackColor1 = this.TrendConfigurationDetails.BackColor1;
            trendClone.TrendConfigurationDetails.BackColor2 = this.TrendConfigurationDetails.BackColor2;
            trendClone.TrendConfigurationDetails.BackgroundMode = this.TrendConfigurationDetails.BackgroundMode;
            // The colour collection is shared with the source, not copied, so editing one changes
            // both.
            trendClone.TrendConfigurationDetails.CurveColors = this.TrendConfigurationDetails.CurveColors;
            trendClone.TrendConfigurationDetails.GridColor = this.TrendConfigurationDetails.GridColor;
            trendClone.TrendConfigurationDetails.PrintBackground = this.TrendConfigurationDetails.PrintBackground;
            trendClone.TrendConfigurationDetails.PrintTrackingData = this.TrendConfigurationDetails.PrintTrackingData;
            trendClone.TrendConfigurationDetails.ShowWidgets = this.TrendConfigurationDetails.ShowWidgets;

            // Area types and positions are copied before curves so the clone keeps the same area
            // order.
            for (int i = 0; i < this.TrendConfigurationDetails.AreaConfig.Count; i++)
            {
                ControlAreaInfo config = this.TrendConfigurationDetails.AreaConfig[i];
                trendClone.TrendConfigurationDetails.AddArea(config.AreaType, config.AreaPosition);
            }

            for (int i = 0; i < this.TrendConfigurationDetails.CurveConfig.Count; i++)
            {
                CurveConfig config = this.TrendConfigurationDetails.CurveConfig[i];
                trendClone.TrendConfigurationDetails.AddCurveConfig(config.WidgetInt, config.YScaleType, config.AreaType);
            }

            // The clone gets its own property list, so adding or removing entries in the clone
            // leaves this instance unchanged.
            trendClone.TrendObjectProperties = this.TrendObjectProperties == null ? null : new List<TrendProperty>(this.TrendObjectProperties);

            return trendClone;
        }

    }
}
