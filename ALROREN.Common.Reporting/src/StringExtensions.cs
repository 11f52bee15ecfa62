namespace ALROREN.Common.Reporting
{
  internal static class StringExtensions
  {
    /// <summary>
    /// Makes text fit between the double quotes of a List &amp; Label string formula: each double
    /// quote (character 34) becomes "+Chr$(34)+", so a"b prints as a"b. Null gives "".
    /// </summary>
    public static string ReplaceChr34(this string text)
    {
      if(text == null)
        return "";
      return text.Replace("\"", "\"+Chr$(34)+\"");
    }
  }
}
