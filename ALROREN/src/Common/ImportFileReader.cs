using System;
using System.IO;

namespace ALROREN.Common
{
  /// <summary>
  /// Reads a ';'-separated import table, the layout that CSVFileHeader and the CSV writers produce:
  /// header rows "Key;Value" (TypeOfFile, Encoding, LayoutVersion, Release, FirstDataRow), an
  /// empty row, a row of column titles, then one data row per line from row FirstDataRow on. Row
  /// numbers are 1-based; RowNo is the number of the row read last, for error messages.
  /// </summary>
  public class ImportFileReader
  {
    /// <summary>
    /// The values of the header rows. Numbers that the header leaves out stay -1; FirstDataRow
    /// then follows from the empty row and the title row.
    /// </summary>
    public class FileHeaderInfo
    {
      public string TypeOfFile = "";
      public string Encoding = "";
      public int LayoutVersion = -1;
      public int Release = -1;
      public int FirstDataRow = -1;
    }

    private static readonly char[] separators = new char[] { ';' };

    private StreamReader reader;

    public ImportFileReader(string fileName, System.Text.Encoding encoding)
    {
      reader = new StreamReader(fileName, encoding);
      HeaderInfo = new FileHeaderInfo();
      RowNo = 0;
    }

    public FileHeaderInfo HeaderInfo { get; private set; }

    public int RowNo { get; private set; }

    /// <summary>
    /// Reads the header rows up to the empty row that ends them, then passes over the rows before
    /// the first data row (the column titles). Returns false, with RowNo on the faulty row, for a
    /// header row without ';', a number that does not parse, or a file that ends inside the header.
    /// </summary>
    public bool ReadHeaderInfo()
    {
      string line;
      while ((line = readLine()) != null)
      {
        if (line.Trim().Length == 0)
        {
          break;
        }
        string[] parts = line.Split(separators, 2);
        if (parts.Length < 2)
        {
          return false;
        }
        string key = parts[0].Trim();
        string value = parts[1].Trim();
        int number;
        switch (key)
        {
          case CSVFileHeader.TypeOfFileKey:
            HeaderInfo.TypeOfFile = value;
            break;
          case CSVFileHeader.EncodingKey:
            HeaderInfo.Encoding = value;
            break;
          case CSVFileHeader.LayoutVersionKey:
            if (!int.TryParse(value, out number)) return false;
            HeaderInfo.LayoutVersion = number;
            break;
          case "Release":
            if (!int.TryParse(value, out number)) return false;
            HeaderInfo.Release = number;
            break;
          case CSVFileHeader.FirstDataRowKey:
            if (!int.TryParse(value, out number)) return false;
            HeaderInfo.FirstDataRow = number;
            break;
        }
      }
      if (line == null)
      {
        return false;
      }

      // Without FirstDataRow the data follows the one row of column titles.
      int firstDataRow = HeaderInfo.FirstDataRow > 0 ? HeaderInfo.FirstDataRow : RowNo + 2;
      while (RowNo < firstDataRow - 1)
      {
        if (readLine() == null)
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Reads the next data row and splits it at ';'. Empty rows are passed over. Returns false at
    /// the end of the file.
    /// </summary>
    public bool ReadDataColumns(out string[] dataColumns)
    {
      string line;
      while ((line = readLine()) != null)
      {
        if (line.Trim().Length == 0)
        {
          continue;
        }
        dataColumns = line.Split(separators);
        return true;
      }
      dataColumns = null;
      return false;
    }

    public void Close()
    {
      if (reader != null)
      {
        reader.Close();
        reader = null;
      }
    }

    private string readLine()
    {
      string line = reader.ReadLine();
      if (line != null)
      {
        RowNo++;
      }
      return line;
    }
  }
}
