namespace Lannonex.Data {
    /// <summary>
    /// String helpers for display texts of Lannonex values.
    /// </summary>
    public static class LannonexStringExtensions {
        /// <summary>
        /// The text without one pair of round brackets around it, as a value shows in a grid
        /// cell; any other text is returned as it is.
        /// </summary>
        public static string TrimRoundBrackets(this string text) {
            if (text != null && text.Length >= 2 && text[0] == '(' && text[text.Length - 1] == ')') {
                return text.Substring(1, text.Length - 2);
            }
            return text;
        }
    }
}
