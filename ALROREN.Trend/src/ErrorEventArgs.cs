using System;

namespace ALROREN.Trend
{
    /// <summary>
    /// Klasse für die Event Notifications bei entsprechenden Errors (wie zB. sehr viele Objekte)
    /// </summary>
    class ErrorEventArgs : EventArgs
    {
        #region Fields
        public bool Active;
        public string Message;
        public ExceptionCategory Category;
        public bool ManualOperation;
        #endregion

        #region Konstruktor
        /// <summary>
        /// The flag passed as consist is exposed as Active; the category and manual-operation flag
        /// are stored unchanged for the handler.
        /// </summary>
        public ErrorEventArgs(bool consist, string error, ExceptionCategory cat, bool manualOperation)
        {
            this.Active = consist;
            this.Message = error;
            this.Category = cat;
            this.ManualOperation = manualOperation;
        }
        #endregion
    }
}
