/*
 * Wraps a BACnetObject together with the property to be trended and exposes them through IObjData.
 * Device objects are handled apart: they have no value range or unit and always use the
 * application's default resolution, while every other object is read as a BACnetProcessObject.
 * StateText supplies state labels only for properties that OdbObject classes as state properties,
 * and generates numbered placeholders when the object has no texts of its own.
 */
using System;
using System.Collections.Generic;

using Lannonex;
using Lannonex.Data;
using BACnet;
using BACnet.Types;

using ALROREN.Database;

namespace ValbeRix
{
    public class TrendBACnetObject : IObjData
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TrendBACnetObject class.
        /// </summary>
        public TrendBACnetObject(BACnetObject bacnetObject, BACnetPropertyID propertyId)
        {
            this.BACnetObject = bacnetObject;
            this.PropertyId = propertyId;
        }

        #endregion

        #region Public Properties

        public BACnetObject BACnetObject
        {
            get;
            private set;
        }
        public string Description
        {
            get { return this.BACnetObject.Descr; }
        }
        /// <summary>
        /// Device objects report no presentation range; for other types the limit comes from the
        /// process object unchanged and may itself be null.
        /// </summary>
        public double? MinPresValue
        {
            get
            {
                if (this.BACnetObject.ObjId.Type == BACnetObjectType.OBJECT_DEVICE)
                {
                    return null;
                }
                else
                {
                    return (this.BACnetObject as BACnetProcessObject).MinPresValue;
                }
            }
        }
        public double? MaxPresValue
        {
            get
            {
                if (this.BACnetObject.ObjId.Type == BACnetObjectType.OBJECT_DEVICE)
                {
                    return null;
                }
                else
                {
                    return (this.BACnetObject as BACnetProcessObject).MaxPresValue;
                }
            }
        }
        public string ObjName
        {
            get
            {
                // An object whose name is null, empty or whitespace only falls back to its
                // formatted object identifier.
                if (String.IsNullOrWhiteSpace(this.BACnetObject.ObjName))
                {
                    return this.BACnetObject.ObjId.FormatDisplayString();
                }
                else
                {
                    return this.BACnetObject.ObjName;
                }
            }
        }
        public BACnetObjectType ObjType
        {
            get { return this.BACnetObject.ObjId.Type; }
        }
        public BACnetPropertyID PropertyId
        {
            get;
            private set;
        }
        public double? Resolution
        {
            get
            {
                // Device objects, and process objects with no resolution of their own, take
                // DefaultResolution from MainForm.Current.AppSettings, so reading this requires
                // MainForm.Current to be set.
                if (this.BACnetObject.ObjId.Type == BACnetObjectType.OBJECT_DEVICE)
                {
                    return MainForm.Current.AppSettings.DefaultResolution;
                }
                else
                {
                    double? res = (this.BACnetObject as BACnetProcessObject).Resolution;
                    if (res == null)
                    {
                        return MainForm.Current.AppSettings.DefaultResolution;
                    }
                    return res;
                }
            }
        }
        public string[] StateText
        {
            get
            {
                // Returns null for any property that is not a state property of this object type.
                if (OdbObject.IsPropertyState(this.BACnetObject.ObjId.Type, this.PropertyId))
                {
                    BACnetProcessObject objState = this.BACnetObject as BACnetProcessObject;
                    List<string> stateTexts = null;
                    // The object's own list is used only when it has at least one entry; otherwise
                    // labels are numbered from 1. With NumberOfStates 3 the result is [1], [2],
                    // [3]; with NumberOfStates unset the count defaults to 2, giving [1] and [2].
                    if (objState.StateTextList != null && objState.StateTextList.Count > 0)
                    {
                        stateTexts = objState.StateTextList;
                    }
                    else
                    {
                        stateTexts = new List<string>();
                        uint nof_states = (uint)(objState.NumberOfStates.HasValue ? objState.NumberOfStates.Value : 2);
                        for (int state = 1; state <= nof_states; state++)
                        {
                            stateTexts.Add(string.Format("[{0}]", state.ToString()));
                        }
                    }
                    // ToArray returns a new array, so callers cannot change the object's
                    // StateTextList through the result.
                    return stateTexts.ToArray();
                }
                return null;
            }
        }
        public BACnetEngineeringUnits? UnitId
        {
            get
            {
                // As with the value range, device objects have no engineering unit.
                if (this.BACnetObject.ObjId.Type == BACnetObjectType.OBJECT_DEVICE)
                {
                    return null;
                }
                else
                {
                    return ((BACnetProcessObject)this.BACnetObject).UnitId;
                }
            }
        }

        #endregion
    }
}
