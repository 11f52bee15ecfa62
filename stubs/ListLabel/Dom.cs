// Stand-in for combit List & Label (project object model, namespace combit.Reporting.Dom), a
// commercial report renderer that no package registry serves. Own code, written from the calls that
// ALROREN.Common.Reporting.ReportBuilder makes; only those members exist. Every object, line, field
// and property group is an element of one XML tree (values are formulas kept as text), which
// ProjectList.Save writes to the project file that ListLabel.Print reads back. Sizes are in 1/1000 mm.
using System;
using System.Xml.Linq;

namespace combit.Reporting.Dom
{
  public enum LlDomFileMode
  {
    Create
  }

  public enum LlDomAccessMode
  {
    ReadWrite
  }

  /// <summary>One element of the project: named values and child elements.</summary>
  public abstract class DomItem
  {
    internal readonly XElement Element;

    internal DomItem(XElement element)
    {
      Element = element;
    }

    /// <summary>Adds a new element to the end of a collection.</summary>
    internal DomItem(DomItem collection, string name)
    {
      Element = new XElement(name);
      collection.Element.Add(Element);
    }

    internal string Get(string name)
    {
      return (string)Element.Attribute(name) ?? "";
    }

    internal void Set(string name, string value)
    {
      Element.SetAttributeValue(name, value);
    }

    /// <summary>The child element of that name, made on first use.</summary>
    internal XElement Child(string name)
    {
      XElement child = Element.Element(name);
      if(child == null)
      {
        child = new XElement(name);
        Element.Add(child);
      }
      return child;
    }
  }

  public class ProjectList : DomItem, IDisposable
  {
    private string fileName;

    /// <summary>
    /// The ListLabel argument is ignored here; in List &amp; Label the project object is tied to
    /// that ListLabel instance.
    /// </summary>
    public ProjectList(ListLabel listLabel) : base(new XElement("Project", new XAttribute("Type", LlProject.List)))
    {
    }

    public void Open(string fileName, LlDomFileMode fileMode, LlDomAccessMode accessMode)
    {
      this.fileName = fileName;
      // Only the name is kept and the tree emptied here, whatever the file and access modes say.
      // Nothing reaches the disk before Save.
      Element.RemoveNodes();
    }

    public ProjectParameterCollection ProjectParameters { get { return new ProjectParameterCollection(Child("ProjectParameters")); } }

    public RegionCollection Regions { get { return new RegionCollection(Child("Regions")); } }

    public ObjectCollection Objects { get { return new ObjectCollection(Child("Objects")); } }

    public void Save()
    {
      if(fileName == null)
        throw new InvalidOperationException("Project is not open");
      Element.Save(fileName);
    }

    public void Close()
    {
      // Only the file name is forgotten here, so a later Save throws until Open is called again.
      fileName = null;
    }

    public void Dispose()
    {
      Close();
    }
  }

  public class ProjectParameterCollection : DomItem
  {
    internal ProjectParameterCollection(XElement element) : base(element) { }

    public ProjectParameter this[string name]
    {
      get
      {
        foreach(XElement parameter in Element.Elements("Parameter"))
          if((string)parameter.Attribute("Name") == name)
            return new ProjectParameter(parameter);
        var added = new XElement("Parameter", new XAttribute("Name", name));
        Element.Add(added);
        return new ProjectParameter(added);
      }
    }
  }

  public class ProjectParameter : DomItem
  {
    internal ProjectParameter(XElement element) : base(element) { }

    public string Contents { get { return Get("Contents"); } set { Set("Contents", value); } }
  }

  /// <summary>The project has one region (page layout).</summary>
  public class RegionCollection : DomItem
  {
    internal RegionCollection(XElement element) : base(element) { }

    public Region this[int index]
    {
      get
      {
        if(index != 0)
          throw new ArgumentOutOfRangeException("index");
        // Only index 0 exists here, and any other index throws; a List & Label project can hold
        // several regions.
        return new Region(Child("Region"));
      }
    }
  }

  public class Region : DomItem
  {
    internal Region(XElement element) : base(element) { }

    public PropertyPaper Paper { get { return new PropertyPaper(Child("Paper")); } }
  }

  /// <summary>An A4 sheet; Orientation "1" portrait, "2" landscape.</summary>
  public class PropertyPaper : DomItem
  {
    private const int Width = 210000, Height = 297000, Margin = 5000;

    internal PropertyPaper(XElement element) : base(element) { }

    public string Orientation { get { return Get("Orientation"); } set { Set("Orientation", value); } }

    /// <summary>The sheet less its margins, turned by Orientation.</summary>
    public PropertyArea PrintableArea
    {
      get
      {
        bool landscape = Orientation == "2";
        var area = new PropertyArea(Child("PrintableArea"));
        area.Offset.Set(Margin, Margin);
        // Every sheet is A4 with 5 mm margins here, whatever paper or printer is set; in List &
        // Label the area follows the chosen paper. Example: Orientation "2" gives an extent of
        // 287000 by 200000.
        area.Extent.Set((landscape ? Height : Width) - 2 * Margin, (landscape ? Width : Height) - 2 * Margin);
        return area;
      }
    }
  }

  public class PropertyArea : DomItem
  {
    internal PropertyArea(XElement element) : base(element) { }

    public PropertySize Offset { get { return new PropertySize(Child("Offset")); } }

    public PropertySize Extent { get { return new PropertySize(Child("Extent")); } }
  }

  public class PropertySize : DomItem
  {
    internal PropertySize(XElement element) : base(element) { }

    public string Horizontal { get { return Get("Horizontal"); } }

    public string Vertical { get { return Get("Vertical"); } }

    internal void Set(int horizontal, int vertical)
    {
      Set("Horizontal", horizontal.ToString());
      Set("Vertical", vertical.ToString());
    }
  }

  public class PropertyPosition : DomItem
  {
    internal PropertyPosition(XElement element) : base(element) { }

    public string Width { get { return Get("Width"); } }

    public void Set(int left, int top, int width, int height)
    {
      Set("Left", left.ToString());
      Set("Top", top.ToString());
      Set("Width", width.ToString());
      Set("Height", height.ToString());
    }
  }

  public class PropertyFont : DomItem
  {
    internal PropertyFont(XElement element) : base(element) { }

    public string FaceName { get { return Get("FaceName"); } set { Set("FaceName", value); } }
    public string Size { get { return Get("Size"); } set { Set("Size", value); } }
    public string Bold { get { return Get("Bold"); } set { Set("Bold", value); } }
    public string Italic { get { return Get("Italic"); } set { Set("Italic", value); } }
    public string Underline { get { return Get("Underline"); } set { Set("Underline", value); } }
    public string Strikeout { get { return Get("Strikeout"); } set { Set("Strikeout", value); } }
    public string Color { get { return Get("Color"); } set { Set("Color", value); } }
  }

  public class PropertyFilling : DomItem
  {
    internal PropertyFilling(XElement element) : base(element) { }

    public string Style { get { return Get("Style"); } set { Set("Style", value); } }
    public string Color { get { return Get("Color"); } set { Set("Color", value); } }
  }

  public class PropertyAlignmentHorizontal : DomItem
  {
    internal PropertyAlignmentHorizontal(XElement element) : base(element) { }

    /// <summary>"0" left, "1" centre, "2" right.</summary>
    public string Alignment { get { return Get("Alignment"); } set { Set("Alignment", value); } }
    public string DecimalPosition { get { return Get("DecimalPosition"); } set { Set("DecimalPosition", value); } }
  }

  public class PropertyWrapping : DomItem
  {
    internal PropertyWrapping(XElement element) : base(element) { }

    public string Force { get { return Get("Force"); } set { Set("Force", value); } }
    public string Line { get { return Get("Line"); } set { Set("Line", value); } }
  }

  public class PropertyFrame : DomItem
  {
    internal PropertyFrame(XElement element) : base(element) { }

    public string Default { get { return Get("Default"); } set { Set("Default", value); } }
    public PropertyFrameLine Top { get { return new PropertyFrameLine(Child("Top")); } }
    public PropertyFrameLine Bottom { get { return new PropertyFrameLine(Child("Bottom")); } }
    public PropertyFrameLine Left { get { return new PropertyFrameLine(Child("Left")); } }
    public PropertyFrameLine Right { get { return new PropertyFrameLine(Child("Right")); } }
  }

  public class PropertyFrameLine : DomItem
  {
    internal PropertyFrameLine(XElement element) : base(element) { }

    public string Space { get { return Get("Space"); } set { Set("Space", value); } }
  }

  #region Objects

  public class ObjectCollection : DomItem
  {
    internal ObjectCollection(XElement element) : base(element) { }
  }

  /// <summary>A placed object of the page.</summary>
  public abstract class ObjectBase : DomItem
  {
    internal ObjectBase(ObjectCollection objects, string name) : base(objects, name) { }

    public PropertyPosition Position { get { return new PropertyPosition(Child("Position")); } }
  }

  public class ObjectDrawing : ObjectBase
  {
    public ObjectDrawing(ObjectCollection objects) : base(objects, "Drawing") { }

    public PropertySource Source { get { return new PropertySource(Child("Source")); } }
  }

  public class PropertySource : DomItem
  {
    internal PropertySource(XElement element) : base(element) { }

    public PropertyFileInfo FileInfo { get { return new PropertyFileInfo(Child("FileInfo")); } }
  }

  public class PropertyFileInfo : DomItem
  {
    internal PropertyFileInfo(XElement element) : base(element) { }

    public string FileName { get { return Get("FileName"); } set { Set("FileName", value); } }
  }

  public class ObjectText : ObjectBase
  {
    public ObjectText(ObjectCollection objects) : base(objects, "Text") { }

    public ParagraphCollection Paragraphs { get { return new ParagraphCollection(Child("Paragraphs")); } }
  }

  public class ParagraphCollection : DomItem
  {
    internal ParagraphCollection(XElement element) : base(element) { }
  }

  public class Paragraph : DomItem
  {
    public Paragraph(ParagraphCollection paragraphs) : base(paragraphs, "Paragraph") { }

    public string Contents { get { return Get("Contents"); } set { Set("Contents", value); } }
    public string Alignment { get { return Get("Alignment"); } set { Set("Alignment", value); } }
    public string OptimizeSpaces { get { return Get("OptimizeSpaces"); } set { Set("OptimizeSpaces", value); } }
    public PropertyFont Font { get { return new PropertyFont(Child("Font")); } }
  }

  public class ObjectLine : ObjectBase
  {
    public ObjectLine(ObjectCollection objects) : base(objects, "Line") { }

    public string Color { get { return Get("Color"); } set { Set("Color", value); } }
    public string Width { get { return Get("Width"); } set { Set("Width", value); } }
  }

  /// <summary>A frame holding the report's tables.</summary>
  public class ObjectReportContainer : ObjectBase
  {
    public ObjectReportContainer(ObjectCollection objects) : base(objects, "ReportContainer") { }

    public SubItemCollection SubItems { get { return new SubItemCollection(Child("SubItems")); } }
  }

  #endregion

  #region Tables

  public class SubItemCollection : DomItem
  {
    internal SubItemCollection(XElement element) : base(element) { }
  }

  /// <summary>A table filled from the data source's table TableId, one data line per row.</summary>
  public class SubItemTable : DomItem
  {
    public SubItemTable(SubItemCollection subItems) : base(subItems, "Table") { }

    public string TableId { get { return Get("TableId"); } set { Set("TableId", value); } }

    public TableLines Lines { get { return new TableLines(Child("Lines")); } }
  }

  public class TableLines : DomItem
  {
    internal TableLines(XElement element) : base(element) { }

    public TableLineCollection Header { get { return new TableLineCollection(Child("Header")); } }

    public TableLineCollection Data { get { return new TableLineCollection(Child("Data")); } }
  }

  public class TableLineCollection : DomItem
  {
    internal TableLineCollection(XElement element) : base(element) { }
  }

  public abstract class TableLine : DomItem
  {
    internal TableLine(TableLineCollection lines) : base(lines, "Line") { }

    public TableFieldCollection Fields { get { return new TableFieldCollection(Child("Fields")); } }
  }

  /// <summary>A header line, printed once above the data, in creation order.</summary>
  public class TableLineHeader : TableLine
  {
    public TableLineHeader(TableLineCollection lines) : base(lines) { }
  }

  /// <summary>A data line, printed once per row.</summary>
  public class TableLineData : TableLine
  {
    public TableLineData(TableLineCollection lines) : base(lines) { }
  }

  public class TableFieldCollection : DomItem
  {
    internal TableFieldCollection(XElement element) : base(element) { }
  }

  /// <summary>A cell of a table line.</summary>
  public abstract class TableField : DomItem
  {
    internal TableField(TableFieldCollection fields, string name) : base(fields, name) { }

    public string Contents { get { return Get("Contents"); } set { Set("Contents", value); } }
    public string Width { get { return Get("Width"); } set { Set("Width", value); } }
    public string Condition { get { return Get("Condition"); } set { Set("Condition", value); } }
    public PropertyFilling Filling { get { return new PropertyFilling(Child("Filling")); } }
  }

  public class TableFieldText : TableField
  {
    public TableFieldText(TableFieldCollection fields) : base(fields, "Text") { }

    public string OptimizeSpaces { get { return Get("OptimizeSpaces"); } set { Set("OptimizeSpaces", value); } }
    public string AlignmentVertical { get { return Get("AlignmentVertical"); } set { Set("AlignmentVertical", value); } }
    public string Direction { get { return Get("Direction"); } set { Set("Direction", value); } }
    public string FixedHeight { get { return Get("FixedHeight"); } set { Set("FixedHeight", value); } }
    public PropertyFont Font { get { return new PropertyFont(Child("Font")); } }
    public PropertyAlignmentHorizontal AlignmentHorizontal { get { return new PropertyAlignmentHorizontal(Child("AlignmentHorizontal")); } }
    public PropertyWrapping Wrapping { get { return new PropertyWrapping(Child("Wrapping")); } }
    public PropertyFrame Frame { get { return new PropertyFrame(Child("Frame")); } }
  }

  public class TableFieldDrawing : TableField
  {
    public TableFieldDrawing(TableFieldCollection fields) : base(fields, "Drawing") { }

    public string DrawingAlignment { get { return Get("DrawingAlignment"); } set { Set("DrawingAlignment", value); } }
    public string Height { get { return Get("Height"); } set { Set("Height", value); } }
  }

  #endregion
}
