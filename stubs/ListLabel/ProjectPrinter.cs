// Stand-in for combit List & Label (the print run of ListLabel.Print), a commercial report renderer
// that no package registry serves. Own code: it reads the project file written by
// combit.Reporting.Dom.ProjectList, evaluates the formulas of its objects (string and number
// literals, True/False, Table.Column fields, fields of ListLabel.Fields, LL.FCountPrintedData, + and -,
// the functions Cond, IsNull, RGB, Chr$, Str$, Page, TotalPages$ and the caller's designer functions)
// and returns the page as plain text lines: objects from top to bottom, a text object's paragraphs one
// per line, a line object as dashes, a table as its header lines and one line per data row, the
// visible cells (Condition not False) separated by ';'. Images print as "[image]". One page. The
// formulas of a cell's font and filling are evaluated too (an error stops the print), not written.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace combit.Reporting
{
  internal class ProjectPrinter
  {
    private readonly ListLabel listLabel;
    private DataRow currentRow;
    private int countPrintedData;

    internal ProjectPrinter(ListLabel listLabel)
    {
      this.listLabel = listLabel;
    }

    internal List<string> Print(string projectFile)
    {
      XElement project = XElement.Load(projectFile);
      var lines = new List<string>();

      XElement objects = project.Element("Objects");
      if(objects == null)
        return lines;

      // Objects print from top to bottom, left to right; equal positions keep their order.
      var ordered = objects.Elements()
        .OrderBy(o => position(o, "Top"))
        .ThenBy(o => position(o, "Left"))
        .ToList();

      foreach(XElement obj in ordered)
      {
        switch(obj.Name.LocalName)
        {
          case "Text":
            foreach(XElement paragraph in obj.Elements("Paragraphs").Elements("Paragraph"))
              lines.Add(text(evaluate((string)paragraph.Attribute("Contents"))));
            break;

          case "Drawing":
            // A drawing object prints as its file name in brackets here, and not at all without
            // one; List & Label draws the image.
            string fileName = (string)obj.Elements("Source").Elements("FileInfo").Attributes("FileName").FirstOrDefault();
            if(!string.IsNullOrEmpty(fileName))
              lines.Add(string.Format("[{0}]", fileName));
            break;

          case "Line":
            // This is always 80 dashes here, whatever the line's width, colour or position.
            lines.Add(new string('-', 80));
            break;

          case "ReportContainer":
            foreach(XElement table in obj.Elements("SubItems").Elements("Table"))
              printTable(table, lines);
            break;
        }
      }

      return lines;
    }

    private static int position(XElement obj, string name)
    {
      string value = (string)obj.Elements("Position").Attributes(name).FirstOrDefault();
      return string.IsNullOrEmpty(value) ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
    }

    private void printTable(XElement table, List<string> lines)
    {
      string tableId = (string)table.Attribute("TableId");
      var dataTable = listLabel.DataSource as DataTable;
      if(dataTable == null || dataTable.TableName != tableId)
        throw new ListLabelException(string.Format("Table '{0}' is not in the data source", tableId));

      XElement tableLines = table.Element("Lines");

      currentRow = null;
      countPrintedData = 0;
      foreach(XElement header in tableLines.Elements("Header").Elements("Line"))
        printLine(header, lines);

      foreach(DataRow row in dataTable.Rows)
      {
        currentRow = row;
        countPrintedData++;
        foreach(DataColumn column in dataTable.Columns)
          listLabel.OnAutoDefineField(qualifiedName(column), row[column]);

        foreach(XElement data in tableLines.Elements("Data").Elements("Line"))
          printLine(data, lines);
      }
      currentRow = null;
    }

    private void printLine(XElement line, List<string> lines)
    {
      var cells = new List<string>();
      foreach(XElement field in line.Elements("Fields").Elements())
      {
        string condition = (string)field.Attribute("Condition");
        if(!string.IsNullOrEmpty(condition) && !toBool(evaluate(condition)))
          continue;

        cells.Add(csvCell(text(evaluate((string)field.Attribute("Contents")))));

        // Colours and fonts are not written, but their formulas must evaluate as for a real page.
        foreach(XAttribute style in field.Elements("Font").Concat(field.Elements("Filling")).Attributes())
          evaluate(style.Value);
      }
      if(cells.Count > 0)
        lines.Add(string.Join(";", cells));
    }

    private static string csvCell(string cell)
    {
      if(cell.IndexOfAny(new[] { ';', '"', '\r', '\n' }) < 0)
        return cell;
      return "\"" + cell.Replace("\"", "\"\"") + "\"";
    }

    private static string qualifiedName(DataColumn column)
    {
      return column.Table.TableName + "." + column.ColumnName;
    }

    #region Values

    private static string text(object value)
    {
      if(value == null || value == DBNull.Value)
        return "";
      if(value is Image)
        return "[image]";
      if(value is bool)
        return (bool)value ? "True" : "False";
      return Convert.ToString(value, CultureInfo.CurrentCulture);
    }

    private static bool toBool(object value)
    {
      if(value is bool)
        return (bool)value;
      if(value is string)
        return string.Equals((string)value, "True", StringComparison.OrdinalIgnoreCase);
      return isNull(value) ? false : Convert.ToDouble(value) != 0;
    }

    private static bool isNull(object value)
    {
      return value == null || value == DBNull.Value;
    }

    private static bool isNumber(object value)
    {
      return value is int || value is long || value is short || value is double || value is float || value is decimal || value is byte;
    }

    #endregion

    #region Formulas

    private string formula;
    private int pos;

    private object evaluate(string formula)
    {
      if(string.IsNullOrEmpty(formula))
        return null;
      this.formula = formula;
      pos = 0;
      object value = sum();
      skipSpaces();
      if(pos < formula.Length)
        throw error("unexpected '" + formula[pos] + "'");
      return value;
    }

    private ListLabelException error(string message)
    {
      return new ListLabelException(string.Format("Formula \"{0}\": {1}", formula, message));
    }

    private void skipSpaces()
    {
      while(pos < formula.Length && char.IsWhiteSpace(formula[pos]))
        pos++;
    }

    private bool take(char c)
    {
      skipSpaces();
      if(pos < formula.Length && formula[pos] == c)
      {
        pos++;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Only + and - are parsed here. List &amp; Label formulas also have *, / and comparison
    /// operators, which fail here with an unexpected-character error.
    /// </summary>
    private object sum()
    {
      object value = primary();
      while(true)
      {
        if(take('+'))
        {
          object right = primary();
          if(value is string || right is string)
            value = text(value) + text(right);
          else
            value = number(value) + number(right);
        }
        else if(take('-'))
          value = number(value) - number(primary());
        else
          return value;
      }
    }

    private double number(object value)
    {
      if(isNull(value))
        return 0;
      if(!isNumber(value))
        throw error("number expected");
      return Convert.ToDouble(value);
    }

    private object primary()
    {
      skipSpaces();
      if(pos >= formula.Length)
        throw error("value expected");

      char c = formula[pos];
      if(c == '(')
      {
        pos++;
        object value = sum();
        if(!take(')'))
          throw error("')' expected");
        return value;
      }
      if(c == '"')
      {
        int end = formula.IndexOf('"', pos + 1);
        if(end < 0)
          throw error("'\"' expected");
        string value = formula.Substring(pos + 1, end - pos - 1);
        pos = end + 1;
        return value;
      }
      if(char.IsDigit(c))
      {
        int start = pos;
        while(pos < formula.Length && (char.IsDigit(formula[pos]) || formula[pos] == '.'))
          pos++;
        string digits = formula.Substring(start, pos - start);
        if(digits.Contains("."))
          return double.Parse(digits, CultureInfo.InvariantCulture);
        return int.Parse(digits, CultureInfo.InvariantCulture);
      }
      if(char.IsLetter(c) || c == '_')
      {
        int start = pos;
        while(pos < formula.Length && (char.IsLetterOrDigit(formula[pos]) || formula[pos] == '_' || formula[pos] == '.' || formula[pos] == '$'))
          pos++;
        string name = formula.Substring(start, pos - start);

        if(take('('))
        {
          var args = new List<object>();
          if(!take(')'))
          {
            do
              args.Add(sum());
            while(take(','));
            if(!take(')'))
              throw error("')' expected");
          }
          return call(name, args.ToArray());
        }
        return identifier(name);
      }
      throw error("unexpected '" + c + "'");
    }

    private object identifier(string name)
    {
      if(string.Equals(name, "True", StringComparison.OrdinalIgnoreCase))
        return true;
      if(string.Equals(name, "False", StringComparison.OrdinalIgnoreCase))
        return false;
      if(name == "LL.FCountPrintedData")
        return countPrintedData;

      object value;
      if(listLabel.Fields.TryGetValue(name, out value))
        return value;

      if(currentRow != null)
      {
        foreach(DataColumn column in currentRow.Table.Columns)
          if(qualifiedName(column) == name)
            return currentRow[column];
      }
      throw error("unknown field '" + name + "'");
    }

    private object call(string name, object[] args)
    {
      switch(name.ToUpperInvariant())
      {
        case "COND":
          checkCount(name, args, 3);
          return toBool(args[0]) ? args[1] : args[2];
        case "ISNULL":
          checkCount(name, args, 1);
          return isNull(args[0]);
        case "RGB":
          checkCount(name, args, 3);
          return (int)number(args[0]) | ((int)number(args[1]) << 8) | ((int)number(args[2]) << 16);
        case "CHR$":
          checkCount(name, args, 1);
          return ((char)(int)number(args[0])).ToString();
        case "STR$":
          if(args.Length < 1 || args.Length > 3)
            throw error(name + ": 1 to 3 parameters expected");
          int decimals = args.Length > 2 ? (int)number(args[2]) : 0;
          string s = number(args[0]).ToString("F" + decimals, CultureInfo.CurrentCulture);
          return args.Length > 1 ? s.PadLeft((int)number(args[1])) : s;
        case "PAGE":
          checkCount(name, args, 0);
          // Everything prints on one page here, so Page() is always 1 and TotalPages$() always
          // "1"; in List & Label both follow the real page count.
          return 1;
        case "TOTALPAGES$":
          checkCount(name, args, 0);
          return "1";
      }

      var function = listLabel.DesignerFunctions.Find(name);
      if(function == null)
        throw error("unknown function '" + name + "'");
      return function.Evaluate(args);
    }

    private void checkCount(string name, object[] args, int count)
    {
      if(args.Length != count)
        throw error(string.Format("{0}: {1} parameters expected", name, count));
    }

    #endregion
  }

  /// <summary>A project that cannot be printed (unknown table, field or function, formula error).</summary>
  internal class ListLabelException : Exception
  {
    public ListLabelException(string message) : base(message) { }
  }
}
