/*
 * Pairs display text with a Y scale type, so a combo box can show the text while the chosen item
 * carries the type.
 */
using ALROREN.Trend.TrendControl;
using System.Reflection;

namespace ALROREN.Trend
{
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    class YScaleItem
    {
        #region Felder

        /// <summary>
        /// Matches the name of the Text property, for use as a combo box DisplayMember.
        /// </summary>
        public const string ComboBoxDisplayMemberString = "Text";

        private string text = "";
        public YScaleType TypeYScale;

        #endregion

        #region Ctor

        public YScaleItem(string text, YScaleType typeScaleY)
        {
            this.TypeYScale = typeScaleY;
            this.text = text;
        }

        #endregion

        #region Properties

        public string Text
        {
            get { return text; }
        }

        #endregion
    }
}
