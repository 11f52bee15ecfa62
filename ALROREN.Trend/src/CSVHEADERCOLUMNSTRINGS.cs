/*
 * Loads the four CSV export header texts from ResourceStrings into public fields once, when an
 * instance is constructed.
 */
namespace ALROREN.Trend
{
    /// <summary>
    /// Class contains the Header Columns For CSV files
    /// </summary>
    class CSVHEADERCOLUMNSTRINGS
    {
        #region Felder

        public string IdSaveHeadProject;
        public string IdSaveHeadGenerateDate;
        public string IdSaveHeadUser;
        public string IdSaveHeadDescription;
        
    #endregion

        #region Konstruktor
        /// <summary>
        /// The fields are public, so callers may overwrite them after construction; a new instance
        /// reloads them from the resources.
        /// </summary>
        public CSVHEADERCOLUMNSTRINGS()
        {
            this.getSaveHeaderTexts();
            
        }
        #endregion

        #region Methoden

        private void getSaveHeaderTexts()
        {
            this.IdSaveHeadProject = ResourceStrings.ID_SAVE_HEAD_PROJECT;
            this.IdSaveHeadGenerateDate = ResourceStrings.ID_SAVE_HEAD_GENERATEDATE;
            this.IdSaveHeadUser = ResourceStrings.ID_SAVE_HEAD_USER;
            this.IdSaveHeadDescription = ResourceStrings.ID_SAVE_HEAD_DESCRIPTION;
        }
        #endregion
    }
}
