using combit.Reporting;
using combit.Reporting.DesignerExtensions;
using combit.Reporting.Dom;
using ALROREN.Common.Reporting.DesignerFunctions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ALROREN.Common.Reporting
{
  public class ReportBuilder
  {
    private ReportBuilder.Layout reportLayout;
    private readonly string listLabelprojectFile = Path.Combine(Path.GetTempPath(), "reportBuilder.lst");


    /// <summary>
    /// normalFontSize
    /// </summary>
    private double fontSize
    {
      get
      {
        // Zero or negative sizes fall back to 11 pt.
        if(reportLayout.FontSize <= 0d)
          return 11d;
        return reportLayout.FontSize;
      }
    }


    private Color defaultBackColor
    {
      get
      {
        if(!reportLayout.HeaderBackColor.IsEmpty)
          return reportLayout.HeaderBackColor;
        return Color.FromArgb(255, 153, 51);
      }
    }


    private Color defaultForeColor
    {
      get
      {
        if(!reportLayout.HeaderForeColor.IsEmpty)
          return reportLayout.HeaderForeColor;
        return Color.Black;
      }
    }

    
    private ImageList imageList;
    private ListLabel listLabel;


    #region Construction and Exit

    public ReportBuilder()
    {
    }

    #endregion

    
    /// <summary>
    /// System.Data.DataTable to CSV
    /// </summary>
    /// <param name="reportLayout"></param>
    /// <param name="imageTextList"></param>
    /// <param name="dataTable"></param>
    /// <param name="filePath"></param>
    [Description("Exports CSV file")]
    public void ExportCSV(ReportBuilder.Layout reportLayout, List<string> imageTextList, DataTable dataTable, string filePath)
    {
      // The writer stays null if its constructor throws, hence the null-conditional Close in
      // finally. The file is closed on every other path.
      ExportDataCSVFileWriter csvWriter = null;
      try
      {
        //columnindex (dataTable), headerindex (columnheader2)
        csvWriter = new ExportDataCSVFileWriter(filePath);
        csvWriter.WriteHeader(reportLayout.CSV.TypeOfFile, reportLayout.CSV.LayoutVersion, reportLayout.CSV.AdditionalInfos);

        List<string> headerColumnsTexts = new List<string>();

        #region Header
        /***************************/
        /*** generate header row ***/
        /***************************/
        int? currentHeaderColumnIndex = null;
        // Without ColumnHeader2 entries the captions are written unchanged.
        if(reportLayout.ColumnHeader2 != null && reportLayout.ColumnHeader2.Length > 0)
          currentHeaderColumnIndex = 0;        

        // i counts the position, from 1, inside the current spanning header. For example, with
        // spans 2 and 3 and columns A to E the header row becomes A (G1), B (G1), C (G2), D (G2),
        // E (G2).
        int i = 1;
        for(int columnIndex = 0; columnIndex < dataTable.Columns.Count; columnIndex++)
        {
          string csvHeaderName = dataTable.Columns[columnIndex].Caption;

          if(currentHeaderColumnIndex != null)
          {
            var currentHeaderColumn = reportLayout.ColumnHeader2[(int)currentHeaderColumnIndex];
            
            if(i <= currentHeaderColumn.SpanCount)
            {
              if(!string.IsNullOrWhiteSpace(currentHeaderColumn.Text))
              {
                csvHeaderName += string.Format(" ({0})", currentHeaderColumn.Text);
              }
            }
            

            // Post-increment: the current column is compared with the span before i moves on, so
            // the last column of a span still gets that span's text.
            if(i++ >= currentHeaderColumn.SpanCount)
            {
              i = 1;
              // Columns after the last spanning header keep their captions unchanged.
              currentHeaderColumnIndex = currentHeaderColumnIndex + 1 < reportLayout.ColumnHeader2.Length ? currentHeaderColumnIndex + 1 : null;
            }
          }

          //Save header bevor normal row content
          headerColumnsTexts.Add(csvHeaderName);
        }

        csvWriter.WriteDataHeader(headerColumnsTexts.ToArray());
        #endregion

        #region Data
        /*************************************/
        /*** Write data table content to CSV */
        /*************************************/
        foreach(DataRow dataTableRow in dataTable.Rows)
        {
          var csvRowData = new string[dataTable.Columns.Count];

          for(int columnIndex = 0; columnIndex < dataTable.Columns.Count; columnIndex++)
          {
            csvRowData[columnIndex] = "";

            if(!(dataTableRow[columnIndex] == null || dataTableRow[columnIndex] == System.DBNull.Value))
            {
              // Columns is indexed by table column, so it needs one entry per column of the data
              // table.
              switch(reportLayout.Columns[columnIndex].ColumnType)
              {

                case ColumnType.Text:
                  csvRowData[columnIndex] = (string)dataTableRow[columnIndex];
                  break;

                case ColumnType.Image:
                  int imageTextListIndex = (int)dataTableRow[columnIndex];
                  // The value is an index into imageTextList. Indices outside the list leave the
                  // cell empty.
                  if(imageTextListIndex >= 0 && imageTextListIndex < imageTextList.Count)
                  {
                    csvRowData[columnIndex] = imageTextList[imageTextListIndex];
                  }
                  break;

                default: throw new ArgumentException("ColumnType");
              }
            }
          }

          csvWriter.WriteData(csvRowData);
        }
        #endregion
      }
      finally
      {
        csvWriter?.Close();
      }

    }


    /// <summary>
    /// Builds a List &amp; Label list project from the layout and exports it to PDF at
    /// destFilePath. The project file is written to a fixed name in the temp folder, so each call
    /// overwrites the previous one. The caller's layout is stored in this instance and its tree
    /// indices may be cleared. The caller's ImageList also gains one extra image.
    /// </summary>
    [Description("Creates report project- and visualisation-file")]
    public void Render(ReportBuilder.Layout reportLayout, ImageList imageList, DataTable dataTable, string destFilePath)
    {
      string backupTableName = null;

      try
      {
        backupTableName = dataTable.TableName;
        // Every field formula in the project refers to columns as "DataToRender.<column>", so the
        // table name must be set before the project is generated. The finally block restores the
        // caller's name, even when rendering throws.
        dataTable.TableName = "DataToRender";

        listLabel = new ListLabel();

        //set license key
        listLabel.LicensingInfo = "<LIST_LABEL_LICENSING_INFO>";

        this.reportLayout = reportLayout;

        //required 1x1 px image for filling trick
        this.imageList = imageList;
        // The transparent image must always be the last entry in the list. LL_AutoDefineField
        // falls back to the last image for any index outside the range of the caller's images.
        if(this.imageList == null)
          this.imageList = new ImageList();
        Image transparentImage = ImageResource.Transparent;
        this.imageList.Images.Add(transparentImage, Color.Red);

        listLabel.DataSource = dataTable;
        // The project formulas call custom designer functions and use generated ImageColumn_n
        // fields, so identifier checking is switched off.
        listLabel.CheckUsedIdentifiers = false;

        //tree function
        var tabbedText = new TabbedText(this.reportLayout);
        listLabel.DesignerFunctions.Add(tabbedText.DesignerFunction);

        //get backcolor formula
        var getBackColor = new GetBackColor(this.reportLayout);
        listLabel.DesignerFunctions.Add(getBackColor.DesignerFunction);

        //get backcolor2 formula
        var getBackColor2 = new GetBackColor2(this.reportLayout);
        listLabel.DesignerFunctions.Add(getBackColor2.DesignerFunction);

        //get fore formula
        var getForeColor = new GetForeColor(this.reportLayout);
        listLabel.DesignerFunctions.Add(getForeColor.DesignerFunction);

        //get fontbold formula
        var getFontBold = new GetFontBold(this.reportLayout);
        listLabel.DesignerFunctions.Add(getFontBold.DesignerFunction);

        //get fontitalic formula
        var getFontItalic = new GetFontItalic(this.reportLayout);
        listLabel.DesignerFunctions.Add(getFontItalic.DesignerFunction);

        //get fontunderline formula
        var getFontUnderline = new GetFontUnderline(this.reportLayout);
        listLabel.DesignerFunctions.Add(getFontUnderline.DesignerFunction);

        //get fontstrikeout formula
        var getFontStrikeout = new GetFontStrikeout(this.reportLayout);
        listLabel.DesignerFunctions.Add(getFontStrikeout.DesignerFunction);

        #region export-init

        //export PDF
        listLabel.AutoDestination = LlPrintMode.Export;

        FileInfo destFileFileInfo = new FileInfo(destFilePath);

        //file name
        listLabel.ExportOptions.Add(LlExportOption.FileName, destFileFileInfo.Name);
        //file path
        listLabel.ExportOptions.Add(LlExportOption.FilePath, destFileFileInfo.Directory.FullName);
        //open preview
        listLabel.ExportOptions.Add(LlExportOption.PreviewDisplay, "1");
        //overwrite file
        listLabel.ExportOptions.Add(LlExportOption.OverwritePrompt, "0");

        // Use PDF
        listLabel.ExportOptions.Add(LlExportOption.Target, "PDF");

        // Position exactly at the designed position and not optimized, which is the default setting
        listLabel.ExportOptions.Add("PDF.ExactPositioning", "1");
        #endregion


        // Generate a layout with code:
        // Set AutoProject to the name of a temporary label project file, 
        // set AutoProjectType to a label project which meets your current output requirements, 
        // for example, LlProject.List to print a list or a table
        // Handle AutoDefineField to define how fields are initialized
        listLabel.AutoProjectFile = listLabelprojectFile;
        listLabel.AutoProjectType = LlProject.List;
        listLabel.AutoShowSelectFile = false;
        listLabel.AutoShowPrintOptions = false;
        // This handler runs per field while printing. Image columns get their bitmap registered
        // under ImageColumn_n.
        listLabel.AutoDefineField += LL_AutoDefineField;


        //tree definition check
        if(reportLayout.TreeNodeTextColumnIndex != null && reportLayout.LevelColumnIndex != null)
        {
          #region tree-checks
          
          //tree level datatype check
          Type levelColumnType = dataTable.Columns[reportLayout.LevelColumnIndex.Value].DataType;
          // A tree needs both indices. On a wrong data type both are cleared before throwing, so
          // the layout is left without a tree. When only one index is set, the else branch clears
          // both.
          if(levelColumnType != typeof(Int16) && levelColumnType != typeof(Int32) && levelColumnType != typeof(Int64))
          {
            var exception = new Exception("Der Spalten-Datentyp für die Baum Level-Informationen ist nicht korrekt (short,int,long)");
            
            //Cleanup
            reportLayout.TreeNodeTextColumnIndex = null;
            reportLayout.LevelColumnIndex = null;

            throw exception;
          }

          //tree node text datatype check
          if(dataTable.Columns[reportLayout.TreeNodeTextColumnIndex.Value].DataType != typeof(string))
          {
            var exception = new Exception("Der Spalten-Datentyp für die Baum Knotentext-Information ist nicht korrekt (string)");

            //Cleanup
            reportLayout.TreeNodeTextColumnIndex = null;
            reportLayout.LevelColumnIndex = null;

            throw exception;
          }
          #endregion
        }
        else
        {
          #region tree-init

          //tree init delete
          reportLayout.TreeNodeTextColumnIndex = null;
          reportLayout.LevelColumnIndex = null;
          #endregion
        }

        //----------------
        //Project file 
        //----------------
        //create project
        var projectList = generateProjectFile(reportLayout, listLabel);
        //save project / this will be saved as a temp file automatically
        projectList.Dispose();

        //-------------------
        //Visualisation file
        //-------------------
        //create visualisation
        listLabel.Print();

        //Cleanup
        listLabel.Dispose();

      }
      catch(Exception)
      {
        throw;
      }
      finally
      {
        dataTable.TableName = backupTableName;
      }
    }
    

    /// <summary>
    /// Adds one data cell for a text column. The cell's colours and font styles are formulas that
    /// the designer functions evaluate per printed row. LL.FCountPrintedData - 1 turns the
    /// one-based count of printed rows into a zero-based row index, and the column index is passed
    /// alongside it.
    /// </summary>
    private void generateTextTableField(bool isLevelColumn, bool isTreeNodeColumn, string levelColumnName, DataColumn dataColumn, int columnIndex, 
      ObjectReportContainer container, TableLineData tableLineData, TableLineHeader tableLineHeader)
    {

      TableFieldText field = new TableFieldText(tableLineData.Fields)
      {
        Contents = dataColumn.Table.TableName + "." + dataColumn.ColumnName,
      };
      field.Font.FaceName = string.Format("\"{0}\"", "Calibri");
      field.Font.Size = fontSize.ToString();
      field.Font.Bold = "False";
      field.AlignmentHorizontal.Alignment = getFieldAlignment(columnIndex);
      field.AlignmentVertical = "1";
      field.Width = getColumnWidth(columnIndex, container.Position.Width);


      //tree-layout
      if(isTreeNodeColumn)
      {
        field.OptimizeSpaces = "False";
        // The node text is indented by GetTabbedText using the row's level value. OptimizeSpaces
        // is off above so that the leading indent is kept.
        field.Contents = String.Format("GetTabbedText({0}.{1},{0}.{2})",
          dataColumn.Table.TableName,
          dataColumn.ColumnName,
          levelColumnName);
      }
      else
      //normal column
      {
        //Level hide
        if(isLevelColumn)
        {
          //do not print indent column
          field.Condition = "False";
        }
      }

      //vertical print mode has specal fontsize & bold-mode
      if(columnIndex < reportLayout.Columns.Length && reportLayout.Columns[columnIndex].HeaderOrientation == ReportBuilder.Orientation.Vertical)
      {
        field.Font.Size = "11";
        field.Font.Bold = "False";
      }

      field.Wrapping.Force = "True";

      field.Filling.Style = "1";
      field.Filling.Color = getBackColorFormula(dataColumn, columnIndex, levelColumnName);
      field.Font.Color = getForeColorFormula(dataColumn, columnIndex, levelColumnName);


      
      //formulas
      field.Font.Bold = string.Format("GetFontBold(LL.FCountPrintedData - 1, {0})", columnIndex);
      field.Font.Italic = string.Format("GetFontItalic(LL.FCountPrintedData - 1, {0})", columnIndex); 
      field.Font.Underline = string.Format("GetFontUnderline(LL.FCountPrintedData - 1, {0})", columnIndex); 
      field.Font.Strikeout = string.Format("GetFontStrikeout(LL.FCountPrintedData - 1, {0})", columnIndex);

      //formatting
      field.AlignmentHorizontal.DecimalPosition = "0";
      field.AlignmentHorizontal.Alignment = getFieldAlignment(columnIndex);
      field.AlignmentVertical = "1";

      //border and index-lines
      field.Frame.Default = "False";
      field.Frame.Top.Space = "500";
      field.Frame.Bottom.Space = "500";

      //no line overlays
      field.Wrapping.Line = "2";
      field.Font.FaceName = string.Format("\"{0}\"", "Calibri");

    }

    /// <summary>
    /// Adds one data cell for an image column. Its contents name the ImageColumn_n field that
    /// LL_AutoDefineField registers for each row.
    /// </summary>
    private void generateImageTableField(string levelColumnName, string imageContent, DataColumn dataColumn, int columnIndex,
      ObjectReportContainer container, TableLineData tableLineData, TableLineHeader tableLineHeader)
    {
      TableFieldDrawing field = new TableFieldDrawing(tableLineData.Fields)
      {
        Contents = imageContent,
        DrawingAlignment = "0"
      };
      field.Width = getColumnWidth(columnIndex, container.Position.Width); 
      

      field.Filling.Style = "1";
      field.Filling.Color = getBackColorFormula(dataColumn, columnIndex, levelColumnName);

      // Height is in 1/1000 mm, so 5000 is 5 mm.
      field.Height = "5000";
    }

    
    /// <summary>
    /// Maps the column alignment to the List &amp; Label codes: "0" left, "1" centre, "2" right.
    /// Columns without a Column entry are centred.
    /// </summary>
    private string getFieldAlignment(int columnIndex)
    {
      string fieldAlignment = "1";

      if(columnIndex < reportLayout.Columns.Length)
      {
        switch(reportLayout.Columns[columnIndex].HorizontalAlignment)
        {
          case ReportBuilder.Alignment.Left:
            fieldAlignment = "0";
            break;

          case ReportBuilder.Alignment.Center:
            fieldAlignment = "1";
            break;

          case ReportBuilder.Alignment.Right:
            fieldAlignment = "2";
            break;
        }
      }

      return fieldAlignment;
    }


    /// <summary>
    /// Width is a percentage of the container width. For example, a container 180000 wide (180 mm)
    /// with Width 25 gives 180000 * 25 * 0.01 = 45000. Columns without a Column entry get a fixed
    /// 10 mm.
    /// </summary>
    private string getColumnWidth(int columnIndex, string containerWidth)
    {
      //defaultValue
      string columnWidth = "10000";

      if(columnIndex < reportLayout.Columns.Length)
      {
        //calculate and convert width value
        columnWidth = (Convert.ToDouble(containerWidth) * reportLayout.Columns[columnIndex].Width * 0.01).ToString();
      }

      return columnWidth;
    }

    /// <summary>
    /// Same percentage rule as getColumnWidth, but applied to the spanning headers. A span header's
    /// Width should cover the sum of the columns it spans.
    /// </summary>
    private string getHeader2ColumnWidth(int columnIndex, string containerWidth)
    {
      //defaultValue
      string columnWidth = "10000";

      if(columnIndex < reportLayout.ColumnHeader2.Length)
      {
        //calculate and convert width value
        columnWidth = (Convert.ToDouble(containerWidth) * reportLayout.ColumnHeader2[columnIndex].Width * 0.01).ToString();
      }

      return columnWidth;
    }


    private string getBackColorFormula(DataColumn column, int columnIndex, string levelColumnName)
    {
      // With a level column and at least one level colour, the colour lookup receives the row's
      // level value instead of the cell's own value. The check uses LevelForeColors for both the
      // back and fore formulas.
      string colorColumnName = (reportLayout.LevelColumnIndex == null
        || reportLayout.LevelForeColors == null || reportLayout.LevelForeColors.Length == 0) ?
        column.ColumnName : levelColumnName;

      // A null value is replaced by 0 so the designer function always gets an argument. Argument
      // order is row index, column index, value.
      return string.Format("Cond(IsNull({0}.{1}), GetBackColor(LL.FCountPrintedData - 1, {2}, 0), GetBackColor(LL.FCountPrintedData - 1, {2},{0}.{1}))",
        column.Table.TableName,
        colorColumnName,
        columnIndex);
    }

    private string getForeColorFormula(DataColumn column, int columnIndex, string levelColumnName)
    {
      string colorColumnName = (reportLayout.LevelColumnIndex == null
       || reportLayout.LevelForeColors == null || reportLayout.LevelForeColors.Length == 0) ?
       column.ColumnName : levelColumnName;

      return string.Format("Cond(IsNull({0}.{1}), GetForeColor(LL.FCountPrintedData - 1, {2}, 0), GetForeColor(LL.FCountPrintedData - 1, {2},{0}.{1}))",
      column.Table.TableName,
      colorColumnName,
      columnIndex);
    }

    /// <summary>
    /// isFirstHeader true builds the caption row of the table. False builds a spanning header from
    /// ColumnHeader2, and there columnIndex is the index into ColumnHeader2, not a table column.
    /// Per-column colours override the layout defaults, which in turn fall back to orange on black.
    /// </summary>
    private TableFieldText generateHeaderField(TableLineHeader tableLineHeader, string containerWidth, DataColumn column, int columnIndex, bool isLevelColumn, bool isTreeNodeColumn, bool isFirstHeader)
    {
      TableFieldText textField = new TableFieldText(tableLineHeader.Fields);


      Orientation headerOrientation = Orientation.Horizontal;
      if(isFirstHeader)
      {
        // Contents are a formula, so literal text is wrapped in double quotes.
        textField.Contents = string.Format("\"{0}\"", column.Caption);

        Color headerBackColor = defaultBackColor;
        if(columnIndex < reportLayout.Columns.Length)
        {
          if(!reportLayout.Columns[columnIndex].HeaderBackColor.IsEmpty)
            headerBackColor = reportLayout.Columns[columnIndex].HeaderBackColor;
        }
        textField.Filling.Color = string.Format("RGB({0},{1},{2})", headerBackColor.R, headerBackColor.G, headerBackColor.B);

        Color headerForeColor = defaultForeColor;
        if(columnIndex < reportLayout.Columns.Length)
        {
          if(!reportLayout.Columns[columnIndex].HeaderForeColor.IsEmpty)
            headerForeColor = reportLayout.Columns[columnIndex].HeaderForeColor;
        }
        textField.Font.Color = string.Format("RGB({0},{1},{2})", headerForeColor.R, headerForeColor.G, headerForeColor.B);

        textField.Width = getColumnWidth(columnIndex, containerWidth);

        headerOrientation = columnIndex < reportLayout.Columns.Length ? reportLayout.Columns[columnIndex].HeaderOrientation : ReportBuilder.Orientation.Horizontal;
      }
      else
      {
        textField.Contents = String.Format("\"{0}\"", reportLayout.ColumnHeader2[columnIndex].Text);

        Color headerBackColor = defaultBackColor;
        if(columnIndex < reportLayout.ColumnHeader2.Length)
        {
          if(!reportLayout.ColumnHeader2[columnIndex].HeaderBackColor.IsEmpty)
            headerBackColor = reportLayout.ColumnHeader2[columnIndex].HeaderBackColor;
        }
        textField.Filling.Color = string.Format("RGB({0},{1},{2})", headerBackColor.R, headerBackColor.G, headerBackColor.B);

        Color headerForeColor = defaultForeColor;
        if(columnIndex < reportLayout.ColumnHeader2.Length)
        {
          if(!reportLayout.ColumnHeader2[columnIndex].HeaderForeColor.IsEmpty)
            headerForeColor = reportLayout.ColumnHeader2[columnIndex].HeaderForeColor;
        }
        textField.Font.Color = string.Format("RGB({0},{1},{2})", headerForeColor.R, headerForeColor.G, headerForeColor.B);

        textField.Width = getHeader2ColumnWidth(columnIndex, containerWidth);

        headerOrientation = (columnIndex < reportLayout.ColumnHeader2.Length) ? reportLayout.ColumnHeader2[columnIndex].HeaderOrientation : ReportBuilder.Orientation.Horizontal;
      }


      textField.Filling.Style = "1";
      textField.Font.FaceName = string.Format("\"{0}\"", "Calibri");
      textField.Font.Size = fontSize.ToString();
      textField.Font.Bold = "True";
      textField.AlignmentHorizontal.Alignment = getFieldAlignment(columnIndex);
      textField.AlignmentVertical = "1";
      textField.Direction = "0";

      textField.Wrapping.Line = "2";

      if(isTreeNodeColumn)
      {
        textField.AlignmentHorizontal.Alignment = "0";
      }
      else
      {
        if(isLevelColumn)
        {
          //do not show
          textField.Condition = "False";
        }
      }

      //Check if headerOrientation must be vertical
      if(headerOrientation == ReportBuilder.Orientation.Vertical)
      {
        // ColumnHeader1Height is taken in mm and converted to 1/1000 mm, so 30 gives a fixed
        // height of 30000.
        if(reportLayout.ColumnHeader1Height > 0)
          //fix table field size
          textField.FixedHeight = (reportLayout.ColumnHeader1Height * 1000).ToString();

        // Rotated text swaps axes. The column's horizontal alignment code is applied to the
        // vertical alignment, and the horizontal one is pinned left.
        textField.AlignmentHorizontal.Alignment = "0";
        textField.AlignmentVertical = getFieldAlignment(columnIndex);
        //vertical print
        textField.Direction = "1";

        //may be optimized
        textField.Font.Size = "6";
        textField.Font.Bold = "True";

        //may be optimized
        textField.Frame.Default = "False";
        textField.Frame.Left.Space = "0";
        textField.Frame.Right.Space = "0";
        textField.Frame.Top.Space = "1000";
        textField.Frame.Bottom.Space = "1000";
      }
      else
      {
        textField.Wrapping.Force = "True";
      }

      return textField;
    }


    /// <summary>
    /// Writes the project file, with header, footer and table, and returns it already saved and
    /// closed. All positions are in 1/1000 mm.
    /// </summary>
    private ProjectList generateProjectFile(ReportBuilder.Layout reportLayout, ListLabel LL)
    {
      ProjectList projectList = new ProjectList(LL);

      // define file names and open the project file for writing:
      projectList.Open(listLabelprojectFile, LlDomFileMode.Create, LlDomAccessMode.ReadWrite);


      // add a comment
      projectList.ProjectParameters["LL.ProjectDescription"].Contents = "L&L-projectfile generated by reportBuilder";

      // configure the page layout        
      PropertyPaper PaperSize = projectList.Regions[0].Paper;

      if(reportLayout.Landscape)
        PaperSize.Orientation = "2"; // landscape
      else
        PaperSize.Orientation = "1"; // portrait

      // Define contents area: Use full printable area - but not its entire width
      int width = Convert.ToInt32(PaperSize.PrintableArea.Extent.Horizontal) - 10000;
      int height = Convert.ToInt32(PaperSize.PrintableArea.Extent.Vertical) - 10000;
      int x = Convert.ToInt32(PaperSize.PrintableArea.Offset.Horizontal) + 5000; // compensate page margins
      int y = Convert.ToInt32(PaperSize.PrintableArea.Offset.Vertical) + 5000; // compensate page margins

      #region Header
      // Define the header objects and set their position and size in units of 1/1000 mm:
      // a logo on the left hand side using 20% of the width, the header text in the middle
      // and a logo on the right hand side using 20% of the width.

      #region logo
      var logoLeftObject = new ObjectDrawing(projectList.Objects);
      logoLeftObject.Source.FileInfo.FileName = reportLayout.LogoLeftPath;
      logoLeftObject.Position.Set(
        x,
        y,
        (int)(width * 0.2),
        (int)(height * 0.09));
      #endregion

      #region header-text
      var headerTextObject = new ObjectText(projectList.Objects);
      // The header text fills the gap between the two logos, each 20 % wide. For example, a width
      // of 200000 gives left logo 0 to 40000, text 40000 to 160000, and right logo from 160000.
      headerTextObject.Position.Set(
        x + (int)(width * 0.2),
        y,
        width - (int)(width * 0.4),
        (int)(height * 0.09));

      //row 1
      var headerTextPara1 = new Paragraph(headerTextObject.Paragraphs)
      {
        Contents = string.Format("\"{0}\"", reportLayout.Head_1.ReplaceChr34()),
      };
      headerTextPara1.Font.FaceName = string.Format("\"{0}\"", "Calibri");
      headerTextPara1.Font.Size = "14";
      headerTextPara1.Alignment = "1";
      headerTextPara1.Font.Bold = "True";

      //row 2
      var headerTextPara2 = new Paragraph(headerTextObject.Paragraphs)
      {
        Contents = string.Format("\"{0}\"", reportLayout.Head_2.ReplaceChr34()),
      };
      headerTextPara2.Font.FaceName = string.Format("\"{0}\"", "Calibri");
      headerTextPara2.Font.Size = "11";
      headerTextPara2.Alignment = "1";
      headerTextPara2.Font.Bold = "False";

      //row 3
      var headerTextPara3 = new Paragraph(headerTextObject.Paragraphs)
      {
        Contents = string.Format("\"{0}\"", reportLayout.Head_3.ReplaceChr34()),
      };
      headerTextPara3.Font.FaceName = string.Format("\"{0}\"", "Calibri");
      headerTextPara3.Font.Size = "11";
      headerTextPara3.Alignment = "1";
      headerTextPara3.Font.Bold = "False";
      #endregion

      #region logo right
      var logoRightObject = new ObjectDrawing(projectList.Objects);
      logoRightObject.Source.FileInfo.FileName = reportLayout.LogoRightPath;
      logoRightObject.Position.Set(
        x + (int)(width * 0.8),
        y,
        (int)(width * 0.2),
        (int)(height * 0.09));
      #endregion

      #endregion //"header"

      #region Footer
      // Now define the separator lines and the footer text objects.


      //line below header content
      var lineHeader = new ObjectLine(projectList.Objects);
      lineHeader.Position.Set(
         x,
         y + (int)(height * 0.1),
         width,
         2);
      lineHeader.Color = "RGB(0,0,0)";
      lineHeader.Width = "2";

      //line above footer content
      var lineFooter = new ObjectLine(projectList.Objects);
      lineFooter.Position.Set(
         x,
         y + (int)(height * 0.9),
         width,
         2);
      lineFooter.Color = "RGB(0,0,0)";
      lineFooter.Width = "2";


      // The footer is made of two text objects with the same rectangle. This one carries the
      // left-aligned custom lines, and footerRightTextObject carries the right-aligned date and page
      // text, so both share each footer line.
      var footerTextObject = new ObjectText(projectList.Objects);
      footerTextObject.Position.Set(
        x,
        y + (int)(height * 0.91),
        width,
        (int)(height * 0.09));


      var footerTextPara1_Left = new Paragraph(footerTextObject.Paragraphs)
      {
        Contents = string.Format("\"{0}{1}\"", reportLayout.Foot_1_1.ReplaceChr34(), reportLayout.Foot_1_2.ReplaceChr34()),
      };
      footerTextPara1_Left.Font.FaceName = string.Format("\"{0}\"", "Calibri");
      footerTextPara1_Left.Font.Size = "11";
      footerTextPara1_Left.Alignment = "0"; //left
      footerTextPara1_Left.Font.Bold = "False";

      var footerTextPara2_Left = new Paragraph(footerTextObject.Paragraphs)
      {
        Contents = string.Format("\"{0}{1}\"", reportLayout.Foot_2_1.ReplaceChr34(), reportLayout.Foot_2_2.ReplaceChr34()),
      };
      footerTextPara2_Left.Font.FaceName = string.Format("\"{0}\"", "Calibri");
      footerTextPara2_Left.Font.Size = "11";
      footerTextPara2_Left.Alignment = "0"; //left
      footerTextPara2_Left.Font.Bold = "False";

      var footerTextPara3_Left = new Paragraph(footerTextObject.Paragraphs)
      {
        Contents = string.Format("\"{0}{1}\"", reportLayout.Foot_3_1.ReplaceChr34(), reportLayout.Foot_3_2.ReplaceChr34()),
      };
      footerTextPara3_Left.Font.FaceName = string.Format("\"{0}\"", "Calibri");
      footerTextPara3_Left.Font.Size = "11";
      footerTextPara3_Left.Alignment = "0"; //left
      footerTextPara3_Left.Font.Bold = "False";


      //--------------
      var footerRightTextObject = new ObjectText(projectList.Objects);
      footerRightTextObject.Position.Set(
        x,
        y + (int)(height * 0.91),
        width,
        (int)(height * 0.09));


      var footerTextPara1_Right = new Paragraph(footerRightTextObject.Paragraphs)
      {
        Contents = string.Format("\"{0}\"", string.Format(ResourceStrings.IDS_CREATE_DATE, DateTime.Now)),
      };
      footerTextPara1_Right.Font.FaceName = string.Format("\"{0}\"", "Calibri");
      footerTextPara1_Right.Font.Size = "11";
      footerTextPara1_Right.Alignment = "2"; //right
      footerTextPara1_Right.Font.Bold = "False";

      var footerTextPara2_Right = new Paragraph(footerRightTextObject.Paragraphs)
      {
        Contents = string.Format("\"{0}\"", " "), OptimizeSpaces = "False"
      };
      footerTextPara2_Right.Font.FaceName = string.Format("\"{0}\"", "Calibri");
      footerTextPara2_Right.Font.Size = "11";
      footerTextPara2_Right.Alignment = "2"; //right
      footerTextPara2_Right.Font.Bold = "False";

      var footerTextPara3_Right = new Paragraph(footerRightTextObject.Paragraphs)
      {
        //zb. Seite 1 von 2
        Contents = ResourceStrings.IDS_FOOTER_PAGES
      };
      footerTextPara3_Right.Font.FaceName = string.Format("\"{0}\"", "Calibri");
      footerTextPara3_Right.Font.Size = "11";
      footerTextPara3_Right.Alignment = "2"; //right
      footerTextPara3_Right.Font.Bold = "False";
      #endregion //footer

      #region DataFrame
      // Now we add an area for data output - simply use a frame object.
      // To make a table out of that area, we add an inner data area, define
      // which data table it refers to  and configure the output rows (headings
      // and body).


      // this accesses the ado.net-compatible datasource connected to ListLabel

      var dataTable = (DataTable)LL.DataSource;


      // Create a frame object.

      var frameObject = new ObjectReportContainer(projectList.Objects);
      frameObject.Position.Set(
         x,
         y + (int)(height * 0.12),
         width,
         (int)(height * 0.76));


      // Add a data table to the frame object.


      var tableDataSubItem = new SubItemTable(frameObject.SubItems);

      // The table id must match the renamed DataTable, which Render sets to "DataToRender".
      tableDataSubItem.TableId = dataTable.TableName;


      var dataLine = new TableLineData(tableDataSubItem.Lines.Data);
      // Header lines print in creation order. header1Line is therefore the top row and holds the
      // ColumnHeader2 spans, while header2Line below it holds the column captions.
      var header1Line = new TableLineHeader(tableDataSubItem.Lines.Header);
      var header2Line = new TableLineHeader(tableDataSubItem.Lines.Header);



      //tree-indent-base-size
      string levelColumnName = "";
      // Stays empty without a tree. The colour formulas then use the cell's own column, because
      // LevelColumnIndex is null.
      if(reportLayout.LevelColumnIndex != null)
        levelColumnName = dataTable.Columns[reportLayout.LevelColumnIndex.Value].ColumnName;

      //iterate through complete table structure
      for(int columnIndex = 0; columnIndex <= dataTable.Columns.Count - 1; columnIndex++)
      {
        var dataColumn = dataTable.Columns[columnIndex];

        bool isLevelColumn = false;
        bool isTreeNodeColumn = false;

        if(reportLayout.LevelColumnIndex != null && reportLayout.TreeNodeTextColumnIndex != null)
        {
          //tree node column?
          if(columnIndex == reportLayout.TreeNodeTextColumnIndex)
          {
            isTreeNodeColumn = true;
          }
          else //normal columns
          {
            isLevelColumn = (columnIndex == reportLayout.LevelColumnIndex.Value);
          }
        }


        //---------------
        // first headers
        //---------------
        //add table header field object (first header line)
        generateHeaderField(header2Line, frameObject.Position.Width, dataColumn, columnIndex, isLevelColumn, isTreeNodeColumn, true);


        //---------------
        // display data
        //---------------
        if(!isLevelColumn && columnIndex < reportLayout.Columns.Length && reportLayout.Columns[columnIndex].ColumnType == ColumnType.Image)
        {
          if(dataColumn.DataType != typeof(Int32))
            throw new Exception(ResourceStrings.IDS_ERROR_DATATYPE_IMAGE_COLUMN);

          string levelImageContent = string.Format("ImageColumn_{0}", columnIndex);

          generateImageTableField(
            levelColumnName,
            levelImageContent,
            dataColumn, columnIndex, frameObject, dataLine, header2Line);
        }
        else
        {
          generateTextTableField(
            isLevelColumn,
            isTreeNodeColumn,
            levelColumnName,
            dataColumn, columnIndex, frameObject, dataLine, header2Line);
        }
      }




      // ColumnHeader2 entries are placed one after another. dataTable.Columns[headerColumnIndex]
      // only supplies the DataColumn argument, while the text and width come from the
      // ColumnHeader2 entry.
      if(reportLayout.ColumnHeader2 != null)
      {
        int headerColumnIndex = 0;

        //second columnheader
        foreach(var headerColumn in reportLayout.ColumnHeader2)
        {
          //add table header field object (second header line)
          generateHeaderField(header1Line, frameObject.Position.Width, dataTable.Columns[headerColumnIndex],
            headerColumnIndex, false, false, false);

          //index forward
          headerColumnIndex++;
        }
      }
      #endregion

      #region AfterCreation

      // after the layout has been completed, we can simply save it with the Save
      // method of the Project.
      projectList.Save();


      // And finally, let's close the project.
      projectList.Close();


      #endregion

      // The returned project is already saved and closed. The caller only disposes it.
      return projectList;
    }


    /// <summary>
    /// Finds the column whose qualified name matches the field being defined. Columns is walked by
    /// position, so Columns[n] must describe table column n.
    /// </summary>
    private void LL_AutoDefineField(object sender, AutoDefineElementEventArgs e)
    {
      DataTable table = (DataTable)listLabel.DataSource;

      int index = 0;
      foreach(var column in reportLayout.Columns)
      {
        if(e.Name == string.Format("{0}.{1}", table.TableName, table.Columns[index].ColumnName))
        {
          if(column.ColumnType == ColumnType.Image && e.Value is int)
          {
            int imageIndex = (int)e.Value;
            Image image;
            // The bound excludes the last entry, the transparent image added in Render. Any
            // negative or too-large index therefore prints as a blank cell.
            if(imageIndex >= 0 && imageIndex < imageList.Images.Count - 1)
            {
              image = imageList.Images[imageIndex];
            }
            else
            {
              image = imageList.Images[imageList.Images.Count - 1];
            }
            // The field name must match the Contents given in generateImageTableField.
            listLabel.Fields.Add(string.Format("ImageColumn_{0}", index), image);
          }
          break;
        }

        index++;
      }
    }

    #region InnerClass

    /// <summary>
    /// Report columns visualisation
    /// </summary>
    [Description("Column definition parameter class")]
    public class Column
    {
      /// <summary>
      /// Column constructor
      /// </summary>
      /// <param name="headerOrientation">Orientation.Horizontal or Orientation.Vertical</param>
      /// <param name="width">Column width in percent</param>
      /// <param name="horizontalAlignment">Alignment.Left, Alignment.Center or Alignment.Right</param>
      /// <param name="useCellColors">flag for custom cell colors</param>
      public Column(Orientation headerOrientation, double width, Alignment horizontalAlignment, bool useCellColors = false, ColumnType columnType = ColumnType.Text)
      {
        this.ColumnType = columnType;
        HeaderOrientation = headerOrientation;
        Width = width;
        HorizontalAlignment = horizontalAlignment;
        UseCellColors = useCellColors;
      }

      /// <summary>
      /// Text columns must hold strings and image columns Int32 indices, both in the CSV export and
      /// in the PDF.
      /// </summary>
      public ColumnType ColumnType { get; private set; }

      /// <summary>
      /// Column header orientation
      /// </summary>
      public Orientation HeaderOrientation { get; private set; }

      /// <summary>
      /// Column width
      /// </summary>
      public double Width { get; private set; }

      /// <summary>
      /// Horizontal column alignment
      /// </summary>
      public Alignment HorizontalAlignment { get; private set; }

      /// <summary>
      /// Flag to indicate to use individual cell colors for backgroud and tree levels
      /// </summary>
      public bool UseCellColors { get; private set; }

      /// <summary>
      /// Column header background color
      /// </summary>
      public Color HeaderBackColor { get; set; }

      /// <summary>
      /// Column header foreground color
      /// </summary>
      public Color HeaderForeColor { get; set; }

      /// <summary>
      /// Cell background color
      /// </summary>
      public Color BackColor { get; set; }

      /// <summary>
      /// Cell foreground color
      /// </summary>
      public Color ForeColor { get; set; }
    }


    /// <summary>
    /// SpanCount is the number of consecutive table columns the header covers in the CSV export.
    /// </summary>
    [Description("Layout class for column headers one row above main column header rows")]
    public class HeaderColumn
    {
      /// <summary>
      /// HeaderColumn constructor
      /// </summary>
      /// <param name="text"></param>
      /// <param name="headerOrientation"></param>
      /// <param name="width"></param>
      /// <param name="horizontalAlignment"></param>
      /// <param name="spanCount"></param>
      public HeaderColumn(string text, Orientation headerOrientation, 
        double width, int spanCount, Alignment horizontalAlignment)
      {
        Text = text;
        HeaderOrientation = headerOrientation;
        Width = width;
        SpanCount = spanCount;
        HorizontalAlignment = horizontalAlignment;
      }

      /// <summary>
      /// Column header text
      /// </summary>
      [Description("Column header text")]
      public string Text { get; private set; }

      /// <summary>
      /// Column header width
      /// </summary>
      [Description("Column header width")]
      public double Width { get; private set; }

      /// <summary>
      /// Column header span count
      /// </summary>
      [Description("Column header span count")]
      public int SpanCount { get; private set; }

      /// <summary>
      /// Horizontal alignment
      /// </summary>
      public Alignment HorizontalAlignment { get; private set; }

      /// <summary>
      /// Header orientation
      /// </summary>
      public Orientation HeaderOrientation { get; private set; }

      /// <summary>
      /// Header background color
      /// </summary>
      [Description("Column header back color  -> can be empty")]
      public Color HeaderBackColor { get; set; }

      /// <summary>
      /// Header foreground color
      /// </summary>
      [Description("Column header fore color  -> can be empty")]
      public Color HeaderForeColor { get; set; }
    }


    /// <summary>
    /// Special cell style layout class
    /// </summary>
    [Description("Cell style definition parameter class for location and visualisation of special cells in a table")]
    public class CellStyle
    {
      [Description("Row position")]
      public int RowIndex { get; set; }

      [Description("Column position")]
      public int ColIndex { get; set; }

      [Description("Back color")]
      public Color BackColor { get; set; }

      [Description("Fore color")]
      public Color ForeColor { get; set; }

      [Description("Font style")]
      [DefaultValue(FontStyle.Regular)]
      public FontStyle FontStyle { get; set; }

      /// <summary>
      /// The key has the form "row_col", so row 3, column 5 gives "3_5". It is unique per cell
      /// within one layout.
      /// </summary>
      public string GetKey()
      {
        return GetKey(RowIndex, ColIndex);
      }

      public static string GetKey(int rowIndex, int colIndex)
      {
        return string.Format("{0}_{1}", rowIndex, colIndex);
      }
    }


    /// <summary>
    /// Report layout definition class
    /// </summary>
    [Description("Report layout definition class")]
    public class Layout
    {
      //special cells dictionary with row-column-keys
      private Dictionary<string, ReportBuilder.CellStyle> specialCells = new Dictionary<string, CellStyle>(); //key: 'rowIndex'_'colIndex'

      /// <summary>
      /// Indent is the number of indent units per tree level.
      /// </summary>
      private int indent = 3;
      private Color[] levelBackColors = new Color[0];
      private Color[] levelForeColors = new Color[0];

      /// <summary>
      /// Layout constructor
      /// </summary>
      public Layout()
      {
        Columns = new Column[0];
        ColumnHeader2 = new ReportBuilder.HeaderColumn[0];

        Head_1 = "";
        Head_2 = "";
        Head_3 = "";
        Foot_1_1 = "";
        Foot_1_2 = "";
        Foot_2_1 = "";
        Foot_2_2 = "";
        Foot_3_1 = "";
        Foot_3_2 = "";

        LogoRightPath = "";
        LogoLeftPath = "";

        csv = new Layout.CSVLayout();
      }

      /// <summary>
      /// Tree indent at each tree level
      /// </summary>
      [Description("Tree indent size for tree node levels")]
      public int Indent
      {
        get
        {
          return indent;
        }

        set
        {
          indent = value;
        }
      }


      /// <summary>
      /// Flag for page orientation: true => landscape | false => portrait
      /// </summary>
      [Description("Paper orientation")]
      public bool Landscape { get; set; }

      /// <summary>
      /// level column used for indent visualisation
      /// </summary>
      [Description("Index of level column in case we have a tree visualisation")]
      public int? LevelColumnIndex { get; set; }

      /// <summary>
      /// node text column used for display node texts in the table
      /// </summary>
      [Description("Index of treeNode text column in case we have a tree visualisation")]
      public int? TreeNodeTextColumnIndex { get; set; }

      /// <summary>
      /// Column header and presentation array
      /// </summary>
      [Description("Layout for all column header styles")]
      public Column[] Columns { get; set; }

      /// <summary>
      /// ColumnHeader 2 array
      /// </summary>
      [Description("Layout for column headers one row above main headers")]
      public HeaderColumn[] ColumnHeader2 { get; set; }

      /// <summary>
      /// Row height of the highest column headers
      /// </summary>
      [Description("Layout for all column header heights one row above main headers")]
      public int ColumnHeader2Height { get; set; }

      /// <summary>
      /// Row height of the 'main' column headers
      /// </summary>
      [Description("Layout for all 'main' column header heights")]
      public int ColumnHeader1Height { get; set; }

      /// <summary>
      /// Normal FontSize which is used by all cells in the layout by default
      /// </summary>
      [Description("Normal report FontSize")]
      public double FontSize { get; set; }

      /// <summary>
      /// ReportHeader 1
      /// </summary>
      [Description("Report header row 1 -> can be null or empty")]
      public string Head_1 { get; set; }

      /// <summary>
      /// ReportHeader 2
      /// </summary>
      [Description("Report header row 2 -> can be null or empty")]
      public string Head_2 { get; set; }

      /// <summary>
      /// ReportHeader 3
      /// </summary>
      [Description("Report header row 3 -> can be null or empty")]
      public string Head_3 { get; set; }

      /// <summary>
      /// Footer string row1 part1
      /// </summary>
      [Description("Footer string left row 1 part 1 -> can be null or empty")]
      public string Foot_1_1 { get; set; }

      /// <summary>
      /// Footer string row1 part2
      /// </summary>
      [Description("Footer string left row 1 part 2 -> can be null or empty")]
      public string Foot_1_2 { get; set; }

      /// <summary>
      /// Footer string row2 part1
      /// </summary>
      [Description("Footer string left row 2 part 1 -> can be null or empty")]
      public string Foot_2_1 { get; set; }

      /// <summary>
      /// Footer string row2 part2
      /// </summary>
      [Description("Footer string left row 2 part 2 -> can be null or empty")]
      public string Foot_2_2 { get; set; }

      /// <summary>
      /// Footer string row3 part1
      /// </summary>
      [Description("Footer string left row 3 part 1 -> can be null or empty")]
      public string Foot_3_1 { get; set; }

      /// <summary>
      /// Footer string row3 part2
      /// </summary>
      [Description("Footer string left row 3 part 2 -> can be null or empty")]
      public string Foot_3_2 { get; set; }

      /// <summary>
      /// Path of the left logo image
      /// </summary>
      [Description("Logo left path  -> can be null or empty")]
      public string LogoLeftPath { get; set; }

      /// <summary>
      /// Path of the right logo image
      /// </summary>
      [Description("Logo right path  -> can be null or empty")]
      public string LogoRightPath { get; set; }

      /// <summary>
      /// header backcolor
      /// </summary>
      [Description("Main column header back color  -> can be empty")]
      public Color HeaderBackColor { get; set; }

      /// <summary>
      /// header forecolor
      /// </summary>
      [Description("Main column header fore color  -> can be empty")]
      public Color HeaderForeColor { get; set; }

      /// <summary>
      /// empty cell background color -> defined by level column value
      /// </summary>
      [Description("Empty cell (background)color for columns which use this for the whole column -> can be empty")]
      public Color EmptyCellBackColor { get; set; }

      /// <summary>
      /// normal cell background color
      /// </summary>
      [Description("Normal cell (background)color for columns which use this for the whole column -> can be empty")]
      public Color NormalCellBackColor { get; set; }

      /// <summary>
      /// normal cell foreground color
      /// </summary>
      [Description("Normal cell (fore)color for columns which use this for the whole column -> can be empty")]
      public Color NormalCellForeColor { get; set; }

      /// <summary>
      /// second row color for the zebra style
      /// </summary>
      [Description("Second row color if we use the zebra style -> can be empty")]
      public Color SecondRowColor { get; set; }

      /// <summary>
      /// row background colors for tree levels
      /// </summary>
      [Description("Row background color array for usage with tree levels -> level 0 uses first color in array, level 1 the second ...")]
      public Color[] LevelBackColors
      {
        get
        {
          return levelBackColors;
        }
        set
        {
          levelBackColors = value;
        }
      }

      /// <summary>
      /// row foreground colors for tree levels
      /// </summary>
      [Description("Row foreground color array for usage with tree levels -> level 0 uses first color in array, level 1 the second ...")]
      public Color[] LevelForeColors
      {
        get
        {
          return levelForeColors;
        }
        set
        {
          levelForeColors = value;
        }
      }

      /// <summary>
      /// Flag to enable / disable the zebra style
      /// </summary>
      [Description("Flag to enable / disable the zebra style")]
      public bool UseSecondRowColor { get; set; }

      /// <summary>
      /// CSV export layout
      /// </summary>
      [Description("Row background color array for usage with tree levels -> level 0 uses first color in array, level 1 the second ...")]
      public CSVLayout CSV
      {
        get
        {
          return csv;
        }
      }
      

      /// <summary>
      /// adds a cell style specification for a special cell location (cell has to be enabled first to have some visualisation)
      /// </summary>
      /// <param name="rowIndex">row index in the table</param>
      /// <param name="columnIndex">column index in the table</param>
      /// <param name="foreColor">custom cell foreground color</param>
      /// <param name="backColor">custom cell background color</param>
      /// <param name="fontStyle">custom cell font style</param>
      public void AddSpecialCellStyle(int rowIndex, int columnIndex, Color? foreColor = null, Color? backColor = null, FontStyle fontStyle = FontStyle.Regular)
      {
        // The dictionary Add throws when a style already exists for the same row and column.
        // Remove the old style first to replace it.
        var spCell = new CellStyle();
        spCell.RowIndex = rowIndex;
        spCell.ColIndex = columnIndex;
        spCell.FontStyle = fontStyle;

        // Color.Empty marks "no override", the same convention the header colour fallbacks use.
        spCell.ForeColor = Color.Empty;
        if(foreColor != null)
          spCell.ForeColor = (Color)foreColor;

        spCell.BackColor = Color.Empty;
        if(backColor != null)
          spCell.BackColor = (Color)backColor;

        specialCells.Add(spCell.GetKey(), spCell);
      }

      /// <summary>
      /// removes a special cell style
      /// </summary>
      /// <param name="rowIndex">row index in the table</param>
      /// <param name="columnIndex">column index in the table</param>
      public void RemoveSpecialCellStyle(int rowIndex, int columnIndex)
      {
        specialCells.Remove(ReportBuilder.CellStyle.GetKey(rowIndex, columnIndex));
      }

      /// <summary>
      /// clears all special cell styles
      /// </summary>
      public void ClearSpecialCellStyles()
      {
        specialCells.Clear();
      }

      /// <summary>
      /// returns a special cell style
      /// </summary>
      /// <param name="rowIndex">row index in the table</param>
      /// <param name="columnIndex">column index in the table</param>
      /// <returns></returns>
      public CellStyle GetSpecialCellStyleAt(int rowIndex, int columnIndex)
      {
        CellStyle specialCell = null;
        // Returns null when no style is stored for the cell.
        specialCells.TryGetValue(ReportBuilder.CellStyle.GetKey(rowIndex, columnIndex), out specialCell);
        return specialCell;
      }



      #region CSVFormat
      private CSVLayout csv;

      [Description("CSVLayout definition class")]
      public class CSVLayout
      {
        private List<string[]> additionalInfos;

        internal CSVLayout()
        {
        }

        [Description("TypeOfFile")]
        public string TypeOfFile { get; set; }

        [Description("LayoutVersion")]
        public int LayoutVersion { get; set; }

        [Description("AdditionalInfos")]
        public List<string[]> AdditionalInfos
        {
          get
          {
            // Created lazily, so the getter never returns null, even after null has been assigned.
            if(additionalInfos == null)
            {
              additionalInfos = new List<string[]>();
            }
            return additionalInfos;
          }
          set
          {
            additionalInfos = value;
          }
        }
      }
      #endregion
    }


    /// <summary>
    /// Prefered column cell alignment
    /// </summary>
    public enum Alignment
    {
      Left,
      Center,
      Right,
      // Other name that callers use for the same value.
      Middle = Center
    }


    /// <summary>
    /// Cell content aligned and ordered horizontally (default row) or vertical
    /// </summary>
    public enum Orientation
    {
      Horizontal,
      Vertical,
      // Other names that callers use for the same values.
      Normal = Horizontal,
      Row = Horizontal,
      Absolute = Horizontal,
      Portrait = Horizontal,
      Left = Horizontal,
      RotatedLeft = Vertical
    }

    /// <summary>
    /// Column content display style
    /// </summary>
    public enum ColumnType
    {
      Text,
      Image,
      // Other names that callers use for the same values: an image column holds Int32 indices.
      None = Text,
      String = Text,
      Character = Text,
      Index = Image,
      Bitmap = Image,
      Integer = Image
    }

    #endregion //InnerClass
  }
}
