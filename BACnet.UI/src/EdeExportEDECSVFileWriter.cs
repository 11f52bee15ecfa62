/*
 * Writes an engineering-data-exchange CSV export in which every line has exactly 17 fields, joined
 * by the first character of the inherited separator. WriteHeader goes to the start of the stream
 * and writes a title line, five key/value lines and two lines that name the 17 columns.
 * WriteDataColumn goes to the end of the stream and appends one object row. Both methods build a
 * list of strings and hand it to writeColumn, which pads, quotes and writes the line through the
 * inherited writer. Header rows go at the start and data rows are appended, so WriteHeader is
 * called before the first data row.
 */
using System.Collections.Generic;
using System.IO;

namespace BACnet.UI
{
    /// <summary>
    /// EdeExportEDECSVFileWriter.
    /// </summary>
    internal class EdeExportEDECSVFileWriter : EdeCSVFileDataExchange
    {
        #region Constants

        /// <summary>
        /// The first line.
        /// </summary>
        private const string firstLine = "# Engineering-Data-Exchange - B.I.G.-EU";

        /// <summary>
        /// The version of layout.
        /// </summary>
        private const string versionOfLayout = "2.3";

        /// <summary>
        /// The column count.
        /// </summary>
        private const int columnCount = 17;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EdeExportEDECSVFileWriter"/> class.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public EdeExportEDECSVFileWriter(string filePath) :  base(filePath)
        {
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="EdeExportEDECSVFileWriter"/> class.
        /// </summary>
        ~EdeExportEDECSVFileWriter()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// The header is made of two kinds of lines: command lines, which hold a key in the first
        /// field and its value in the second, and comment lines, which start with '#' and describe
        /// the columns.
        /// </summary>
        public void WriteHeader(string projectName, string versionOfReferenceFile, string timeStampOfLastChange, string authorOfLastChange)
        {
            // Moves the stream back to offset zero, so the header lines start at the beginning of
            // the file.
            fs.Seek(0, SeekOrigin.Begin);

            #region the first row

            // The title line holds one field, and writeColumn fills it out with 16 empty fields.
            List<string> textList = new List<string>();
            textList.Add(firstLine);          
            writeColumn(textList);

            #endregion

            #region Command-Column: set project file keyname
            // A new list is built for each line, so no fields carry over from the line before.
            textList = new List<string>();
            textList.Add("PROJECT_NAME");
            textList.Add(projectName);
            writeColumn(textList);
            #endregion

            #region Command-Column: set ReferenceFile_VersionNr-keyname
            textList = new List<string>();
            textList.Add("VERSION_OF_REFERENCEFILE");
            textList.Add(versionOfReferenceFile);
            writeColumn(textList);
            #endregion

            #region Command-Column: TIMESTAMP_OF_LAST_CHANGE
            textList = new List<string>();
            textList.Add("TIMESTAMP_OF_LAST_CHANGE");
            textList.Add(timeStampOfLastChange);
            writeColumn(textList);
            #endregion

            #region Command-Column: AUTHOR_OF_LAST_CHANGE
            textList = new List<string>();
            textList.Add("AUTHOR_OF_LAST_CHANGE");
            textList.Add(authorOfLastChange);
            writeColumn(textList);
            #endregion

            #region Command-Column: set VERSION_OF_LAYOUT-keyname
            textList = new List<string>();
            textList.Add("VERSION_OF_LAYOUT");
            textList.Add(versionOfLayout);
            writeColumn(textList);
            #endregion

            #region definition column
            // Marks each of the 17 columns as mandatory or optional, in the same order that
            // WriteDataColumn uses.
            textList = new List<string>();
            textList.Add("#mandatory");     // comment (the first or second character must be "#" for a comment, preferably the first character)
            textList.Add("mandatory");       // Device object instance number
            textList.Add("mandatory");       // object name
            textList.Add("mandatory");       // object type
            textList.Add("mandatory");       // object instance number
            textList.Add("optional");       // description
            textList.Add("optional");       // present value default
            textList.Add("optional");       // min present value
            textList.Add("optional");       // max present value
            textList.Add("optional");       // settable
            textList.Add("optional");       // supports COV
            textList.Add("optional");       // hi limit
            textList.Add("optional");       // low limit
            textList.Add("optional");       // state text
            textList.Add("optional");       // unit code
            textList.Add("optional");       // vendor specific address of the device
            textList.Add("optional");       // notification class 
            writeColumn(textList);
            #endregion

            #region next row column
            // Gives the name of each column. The first entry begins with '#', so this line is also
            // a comment line.
            textList = new List<string>();
            textList.Add("# keyname");
            textList.Add("device obj.-instance");
            textList.Add("object-name");
            textList.Add("object-type");
            textList.Add("object-instance");
            textList.Add("description");
            textList.Add("present-value-default");
            textList.Add("min-present-value");
            textList.Add("max-present-value");
            textList.Add("settable");
            textList.Add("supports COV");
            textList.Add("hi-limit");
            textList.Add("low-limit");
            textList.Add("state-text-reference");
            textList.Add("unit-code");
            textList.Add("vendor-specific-address");
            textList.Add("notification-class");
            writeColumn(textList);
            #endregion
        }

        /// <summary>
        /// Only the first seven values are required, and every optional value defaults to an empty
        /// field. The parameter order is not the column order.
        /// </summary>
        public void WriteDataColumn(  string keyName
                                    , string deviceInstNum
                                    , string objName
                                    , string objType
                                    , string objInstance
                                    , string descr
                                    , string vendorSpecAddr
                                    , string defaultPV = ""
                                    , string minPV = ""
                                    , string maxPV = ""
                                    , string settable = ""
                                    , string supportsCOV = ""
                                    , string highLimit = ""
                                    , string lowLimit = ""
                                    , string stateTextRef = ""
                                    , string unitCode = ""
                                    , string notificationClass = "")
        {
            // Moves to the end of the stream, so each call adds one line after what is already
            // written.
            fs.Seek(0, SeekOrigin.End);

            List<string> textList = new List<string>();
            textList.Add(keyName);
            textList.Add(deviceInstNum);
            textList.Add(objName);
            textList.Add(objType);
            textList.Add(objInstance);
            textList.Add(descr);
            textList.Add(defaultPV);
            textList.Add(minPV);
            textList.Add(maxPV);
            textList.Add(settable);
            textList.Add(supportsCOV);
            textList.Add(highLimit);
            textList.Add(lowLimit);
            textList.Add(stateTextRef);
            textList.Add(unitCode);
            // vendorSpecAddr is the seventh parameter but is written as field 16, to match the
            // header, where the vendor-specific address comes just before notification-class.
            textList.Add(vendorSpecAddr);
            textList.Add(notificationClass);
            writeColumn(textList);
        }

        /// <summary>
        /// Writes the column.
        /// </summary>
        /// <param name="textList">The text list.</param>
        private void writeColumn(List<string> textList)
        {
            // The line is built as one string and written with a single WriteLine call.
            string tmpStr = "";
            // Always runs 17 times, so a line never has more than 17 fields. Entries past the
            // seventeenth are dropped.
            for (int i = 0; i < columnCount; i++)
            {
                // If the list is short, the remaining positions are left empty but still get their
                // separators.
                if (textList.Count > i)
                {
                    // A value holding the separator or a line break is enclosed in double quotes.
                    string value = textList[i];
                    // With ';' as the separator, a value like a;"b" becomes "a;""b""", so readers
                    // see one field. A value that needs no quoting is written as is, even if it
                    // contains quotes.
                    if (value != null && (value.Contains(separator[0].ToString()) || value.Contains("\n") || value.Contains("\r")))
                        value = "\"" + value.Replace("\"", "\"\"") + "\"";
                    // A null entry adds nothing and leaves an empty field.
                    tmpStr += value;
                }
                // There is no separator after the last field, so every line has exactly 16
                // separators. For example, the line ["PROJECT_NAME", "X"] becomes PROJECT_NAME;X
                // followed by 15 more ';'.
                if (i < columnCount-1)
                    tmpStr += separator[0];
            }
            
            // Writes the line through the inherited writer, which adds the line terminator.
            wrt.WriteLine(tmpStr);
        }
        #endregion

    }
}
