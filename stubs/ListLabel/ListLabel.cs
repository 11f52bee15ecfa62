// Stand-in for combit List & Label (ListLabel, the print engine of namespace combit.Reporting), a
// commercial report renderer that no package registry serves. Own code, written from the calls that
// ALROREN.Common.Reporting (011) makes; only those members exist. Print() loads the project file that
// the caller saved (combit.Reporting.Dom), fills it from the DataSource row by row and writes what it
// got as plain text (one line per paragraph, table lines with cells separated by ';') to the export
// file it is told (ExportOptions FilePath + FileName), whatever target format is named there. It
// renders no PDF and shows no preview. LicensingInfo is stored only: this stand-in has no licence.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using combit.Reporting.DesignerExtensions;

namespace combit.Reporting
{
  /// <summary>Where Print sends the report.</summary>
  public enum LlPrintMode
  {
    Export
  }

  /// <summary>The kind of project that AutoProjectFile holds.</summary>
  public enum LlProject
  {
    List
  }

  /// <summary>Export settings by name.</summary>
  public enum LlExportOption
  {
    FileName,
    FilePath,
    PreviewDisplay,
    OverwritePrompt,
    Target
  }

  /// <summary>A data field being defined for the row that is printed next.</summary>
  public class AutoDefineElementEventArgs : EventArgs
  {
    public AutoDefineElementEventArgs(string name, object value)
    {
      Name = name;
      Value = value;
    }

    /// <summary>"Table.Column"</summary>
    public string Name { get; private set; }

    /// <summary>The row's value of the field (DBNull for none).</summary>
    public object Value { get; private set; }
  }

  public delegate void AutoDefineElementHandler(object sender, AutoDefineElementEventArgs e);

  /// <summary>Export options, kept as name/value pairs; a name given twice keeps the last value.</summary>
  public class ExportOptionCollection
  {
    private readonly Dictionary<string, string> options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    public void Add(LlExportOption option, string value)
    {
      Add(option.ToString(), value);
    }

    public void Add(string option, string value)
    {
      options[option] = value;
    }

    internal string this[LlExportOption option]
    {
      get
      {
        string value;
        options.TryGetValue(option.ToString(), out value);
        return value;
      }
    }
  }

  /// <summary>Fields that the caller defines itself (for example images per row), by name.</summary>
  public class FieldCollection
  {
    private readonly Dictionary<string, object> fields = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

    /// <summary>Defines the field or gives it a new value.</summary>
    public void Add(string name, object value)
    {
      fields[name] = value;
    }

    internal bool TryGetValue(string name, out object value)
    {
      return fields.TryGetValue(name, out value);
    }
  }

  /// <summary>Functions that project formulas may call, by their FunctionName.</summary>
  public class DesignerFunctionCollection
  {
    private readonly Dictionary<string, DesignerFunction> functions = new Dictionary<string, DesignerFunction>(StringComparer.OrdinalIgnoreCase);

    public void Add(DesignerFunction function)
    {
      functions.Add(function.FunctionName, function);
    }

    internal DesignerFunction Find(string name)
    {
      DesignerFunction function;
      functions.TryGetValue(name, out function);
      return function;
    }
  }

  public class ListLabel : IDisposable
  {
    public ListLabel()
    {
      DesignerFunctions = new DesignerFunctionCollection();
      ExportOptions = new ExportOptionCollection();
      Fields = new FieldCollection();
      CheckUsedIdentifiers = true;
    }

    /// <summary>Stored only.</summary>
    public string LicensingInfo { get; set; }

    /// <summary>The data the project's tables are filled from (a DataTable, found by TableName).</summary>
    public object DataSource { get; set; }

    /// <summary>False lets formulas name fields that are defined only while printing.</summary>
    public bool CheckUsedIdentifiers { get; set; }

    public DesignerFunctionCollection DesignerFunctions { get; private set; }

    public ExportOptionCollection ExportOptions { get; private set; }

    public FieldCollection Fields { get; private set; }

    public LlPrintMode AutoDestination { get; set; }

    public string AutoProjectFile { get; set; }

    public LlProject AutoProjectType { get; set; }

    public bool AutoShowSelectFile { get; set; }

    public bool AutoShowPrintOptions { get; set; }

    /// <summary>Raised for every field of the data source before each row is printed.</summary>
    public event AutoDefineElementHandler AutoDefineField;

    /// <summary>The file Print writes: FilePath + FileName of the export options.</summary>
    internal string ExportFile
    {
      get
      {
        string fileName = ExportOptions[LlExportOption.FileName];
        if(string.IsNullOrEmpty(fileName))
          fileName = Path.GetFileNameWithoutExtension(AutoProjectFile) + ".txt";
        string filePath = ExportOptions[LlExportOption.FilePath];
        return Path.Combine(string.IsNullOrEmpty(filePath) ? Path.GetTempPath() : filePath, fileName);
      }
    }

    /// <summary>Prints the project AutoProjectFile with the data of DataSource into ExportFile.</summary>
    public void Print()
    {
      if(string.IsNullOrEmpty(AutoProjectFile) || !File.Exists(AutoProjectFile))
        throw new FileNotFoundException("List & Label project file not found", AutoProjectFile);

      var printer = new ProjectPrinter(this);
      File.WriteAllLines(ExportFile, printer.Print(AutoProjectFile));
    }

    internal void OnAutoDefineField(string name, object value)
    {
      AutoDefineField?.Invoke(this, new AutoDefineElementEventArgs(name, value));
    }

    public void Dispose()
    {
      DataSource = null;
    }
  }
}
