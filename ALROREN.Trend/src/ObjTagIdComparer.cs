using System;
using System.Collections.Generic;

namespace ALROREN.Trend
{
   /// <summary>
   /// Comparer class that compares an object name with property id specific order, necessary for OnlyChangedOfValue Property (complex property type).
   /// </summary>
    class ObjTagIdComparer : IComparer<ObjectTagDataBaseInformation>
    {
        #region IComparer<ObjectTagDataBaseInformation> Members

        /// <summary>
        /// Orders by object name first, then by property id, so entries of the same object sort
        /// together in id order. A null argument or null ObjectName on x throws.
        /// </summary>
        public int Compare(ObjectTagDataBaseInformation x, ObjectTagDataBaseInformation y)
        {
            int result = x.ObjectName.CompareTo(y.ObjectName);
            if (result == 0)
            {
                result = x.PropertyId.CompareTo(y.PropertyId);
            }

            return result;
        }

        #endregion
    }
}
