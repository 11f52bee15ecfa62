using ALROREN.Trend.TrendControl;
using System.Reflection;

namespace ALROREN.Trend
{
    //Used as a mapping class for the different background modes of the trend visualisation
    //the control knows only the BackgroundFillStyles, whereas the ui should show fancy texts
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    class FillStyleMapping
    {
        /// <summary>
        /// Must match the name of the Text property, since binding resolves it as a string.
        /// </summary>
        public const string ComboBoxDisplayMemberString = "Text";

        private string text = "";
        /// <summary>
        /// Simple is only the initial value; the constructor always sets the style passed in.
        /// </summary>
        private BackgroundFillStyle fillStyle = BackgroundFillStyle.Simple;

        /// <summary>
        /// Pairs a display text with the fill style the control understands, so a selected combo
        /// entry can be mapped back to the style.
        /// </summary>
        public FillStyleMapping(string text, BackgroundFillStyle fillStyle)
        {
            this.FillStyle = fillStyle;
            this.Text = text;
        }

        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        public BackgroundFillStyle FillStyle
        {
            get { return this.fillStyle; }
            set { this.fillStyle = value; }
        }
    }
}
