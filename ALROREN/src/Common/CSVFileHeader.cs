/*
 * Builds, reads, checks and writes the key/value header block at the top of a semicolon-separated
 * text file. One constructor composes the rows from typed values, and the other reads a given
 * number of raw lines from a stream. Rows are stored as joined strings and split only when GetRow
 * is called. IsValid compares the first three rows with the expected keys and values.
 * GetObjectData writes every row and then a blank line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ALROREN.Common
{
  public class CSVFileHeader
  {
    public const string TypeOfFileKey = "TypeOfFile";
    public const string EncodingKey = "Encoding";
    public const string LayoutVersionKey = "LayoutVersion";
    public const string FirstDataRowKey = "FirstDataRow";

    /// <summary>
    /// Each member's value is also a row index (TypeOfFile 0, Encoding 1, LayoutVersion 2,
    /// FirstDataRow 3), matching the order in which the writing constructor adds rows.
    /// </summary>
    internal enum HeaderRowID { TypeOfFile, Encoding, LayoutVersion, FirstDataRow };

    public enum Encoding { Unspecified, ANSI, UTF8 };

    private char[] separators;

    private List<string> fileHeader = new List<string>(16);

    private string typeOfFile;
    private Encoding textEncoding;
    private int layoutVersion;

    public CSVFileHeader(string typeOfFile, int layoutVersion, Encoding encoding, int firstDataRow)
    {
      char separator = ';';
      this.separators = new char[] { separator };
      textEncoding = encoding;
      this.typeOfFile = typeOfFile;
      this.layoutVersion = layoutVersion;

      fileHeader.Add(TypeOfFileKey + separator.ToString() + typeOfFile);
      fileHeader.Add(EncodingKey + separator.ToString() + encoding.ToString());
      fileHeader.Add(LayoutVersionKey + separator.ToString() + layoutVersion.ToString());
      // A zero or negative firstDataRow leaves the header at three rows.
      if (firstDataRow > 0)
        fileHeader.Add(FirstDataRowKey + separator.ToString() + firstDataRow.ToString());
    }

    /// <summary>
    /// Only the layout version is parsed from the rows read; the type of file and the encoding keep
    /// their defaults of "" and Unspecified.
    /// </summary>
    public CSVFileHeader(System.IO.StreamReader reader, int rowCount)
    {
      this.separators = new char[] { ';' };
      this.typeOfFile = "";
      this.textEncoding = Encoding.Unspecified;
      this.layoutVersion = -1;
      try
      {
        fileHeader.Clear();
        for (int i = 0; i < rowCount; i++)
        {
          // ReadLine returns null at end of stream. Reading stops there, so no null row is
          // stored.
          string s = reader.ReadLine();
          if (s == null)
            break;
          fileHeader.Add(s);
        }
        // If fewer than three rows were read, GetRow returns null and the indexing throws; that
        // case, a row with no separator and a non-numeric value are all caught, which leaves
        // layoutVersion at -1 and keeps the rows already read.
        this.layoutVersion = Convert.ToInt32(this.GetRow((int)HeaderRowID.LayoutVersion)[1]);
      }
      catch (System.Exception)
      {
        // ignore this header
      }
    }

    public string TypeOfFile
    {
      get { return typeOfFile; }
    }
    public Encoding TextEncoding
    {
      get { return textEncoding; }
    }
    public int LayoutVersion
    {
      get { return layoutVersion; }
    }
    public void AddRow(string headerKey, string headerValue)
    {
      fileHeader.Add(headerKey + separators[0].ToString() + headerValue);
    }
    public void AddEmptyRow()
    {
      fileHeader.Add("");
    }
    /// <summary>
    /// Joins the columns with the separator, so {"A","B","C"} becomes "A;B;C".
    /// </summary>
    public void AddRow(string[] row)
    {
      if (row.Length < 2)
        throw new System.ArgumentException("two or more columns expected");
      string s = "";
      for (int i = 0; i < row.Length; i++)
      {
        if (i > 0)
          s += separators[0].ToString();
        s += row[i];
      }
      fileHeader.Add(s);
    }

    public int GetRowCount()
    {
      return fileHeader.Count;
    }
    /// <summary>
    /// Returns null for a row past the end. A value that contains ';' splits into extra columns.
    /// </summary>
    public string[] GetRow(int row)
    {
      if (row >= fileHeader.Count)
        return null;
      return fileHeader[row].Split(separators);
    }
    /// <summary>
    /// A layoutVersion of -1 skips the version comparison, and Encoding.Unspecified skips the
    /// encoding value comparison. The type-of-file value and every key are compared exactly,
    /// including case.
    /// </summary>
    public bool IsValid(string typeOfFileValue, int layoutVersion, Encoding encoding)
    {
      if (this.fileHeader.Count < 3
        || !GetRow(0)[0].Equals(TypeOfFileKey)
        || !GetRow(0)[1].Equals(typeOfFileValue)
        || !GetRow(1)[0].Equals(EncodingKey)
        || (encoding != Encoding.Unspecified && !GetRow(1)[1].Equals(encoding.ToString()))
        || !GetRow(2)[0].Equals(LayoutVersionKey)
        )
      {
        return false;
      }
      if (layoutVersion != -1)
      {
        try
        {
          // A non-numeric version text throws here and is reported as invalid rather than passed
          // on to the caller.
          if (Convert.ToInt32(GetRow(2)[1]) != layoutVersion)
            return false;
        }
        catch (System.Exception)
        {
          return false;
        }
      }
      return true;
    }

    public void GetObjectData(System.IO.StreamWriter writer)
    {
      foreach (string row in fileHeader)
      {
        writer.WriteLine(row);
      }
      // The trailing empty line separates the header block from the data rows that follow.
      writer.WriteLine();
    }
  }
}
