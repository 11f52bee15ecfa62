using System;

namespace ALROREN.Trend
{
    /// <summary>
    /// Event Args for event notifications carrying an object name
    /// </summary>
    class ObjectNameEventArgs : EventArgs
    {
        #region Fields

        public string ObjectName = "";

        #endregion

        #region CTOR

        /// <summary>
        /// The name is stored as given; null is not replaced by the empty default.
        /// </summary>
        public ObjectNameEventArgs(string objName)
        {
            this.ObjectName = objName;
        }

        #endregion
    }
}
