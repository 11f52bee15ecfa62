using System.Collections.Generic;
using System.IO;

namespace ALROREN.Common.Reporting
{
  /// <summary>
  /// Writes ReportBuilder's CSV export: the file header of ALROREN.Common.CSVFileHeader (TypeOfFile,
  /// Encoding, LayoutVersion, one "key;value..." row per additional info and a blank line), then the
  /// column header row and one row per data row, fields separated by ';'.
  /// </summary>
  internal class ExportDataCSVFileWriter
  {
    private const char separator = ';';
    private TextWriter writer;

    public ExportDataCSVFileWriter(string filePath)
    {
      // Encoding.Default is the system ANSI code page, as the header states.
      writer = new StreamWriter(new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Read), System.Text.Encoding.Default);
    }

    public void WriteHeader(string typeOfFile, int layoutVersion, List<string[]> additionalInfos)
    {
      var header = new CSVFileHeader(typeOfFile, layoutVersion, CSVFileHeader.Encoding.ANSI, 0);
      if(additionalInfos != null)
      {
        foreach(string[] info in additionalInfos)
          header.AddRow(info);
      }
      header.GetObjectData((StreamWriter)writer);
    }

    public void WriteDataHeader(string[] columnTexts)
    {
      writer.WriteLine(string.Join(separator.ToString(), columnTexts));
    }

    public void WriteData(string[] rowData)
    {
      writer.WriteLine(string.Join(separator.ToString(), rowData));
    }

    /// <summary>A second call does nothing.</summary>
    public void Close()
    {
      if(writer != null)
      {
        writer.Close();
        writer = null;
      }
    }
  }
}
