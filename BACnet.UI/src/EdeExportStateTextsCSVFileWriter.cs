using System.Collections.Generic;
using System.IO;

namespace BACnet.UI
{
    /// <summary>
    /// EdeExportStateTextsCSVFileWriter.
    /// </summary>
    internal class EdeExportStateTextsCSVFileWriter : EdeCSVFileDataExchange
    {
        #region Constants

        /// <summary>
        /// The column count.
        /// </summary>
        private const int columnCount = 8;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EdeExportStateTextsCSVFileWriter"/> class.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public EdeExportStateTextsCSVFileWriter(string filePath) : base(filePath)
        {
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="EdeExportStateTextsCSVFileWriter"/> class.
        /// </summary>
        ~EdeExportStateTextsCSVFileWriter()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the header.
        /// </summary>
        public void WriteHeader()
        {
            // The header rows go at the start of the file, before the rows that WriteDataColumn
            // appends.
            fs.Seek(0, SeekOrigin.Begin);
            //###############
            //first row
            //###############
            List<string> textList = new List<string>();
            textList.Add("#State Text Reference");
            // write 1st line
            writeColumn(textList);

            //###############
            //second row
            //###############
            textList = new List<string>();
            // There are eight header cells, matching columnCount. "..." and "Text n" stand for
            // rows holding more texts than the header names.
            textList.Add("#Reference Number");
            textList.Add("Text 1 or Inactive-Text");
            textList.Add("Text 2 or Active-Text");
            textList.Add("Text 3");
            textList.Add("Text 4");
            textList.Add("Text 5");
            textList.Add("...");
            textList.Add("Text n");
            // write 2nd line
            writeColumn(textList);
        }

        /// <summary>
        /// Writes the data column.
        /// </summary>
        /// <param name="refId">The reference id.</param>
        /// <param name="textList">The text list.</param>
        public void WriteDataColumn(int refId, List<string> textList)
        {
            // Appends after the header and earlier rows.
            fs.Seek(0, SeekOrigin.End);
            List<string> _textList = new List<string>();
            _textList.Add(refId.ToString());
            // A null textList throws here. The texts follow the reference number, so Text 1 lands
            // in the second cell.
            _textList.AddRange(textList);
            writeColumn(_textList);
        }

        /// <summary>
        /// Writes the column.
        /// </summary>
        /// <param name="textList">The text list.</param>
        private void writeColumn(List<string> textList)
        {
            string tmpStr = "";
            // Rows are padded to at least columnCount fields but never cut. For example, a
            // reference number with three texts gives 8 fields, and one with ten texts gives 11.
            int count = (columnCount < textList.Count ? textList.Count : columnCount);
            
            for (int i = 0; i < count; i++)
            {
                if (textList.Count > i)
                {
                    // A text holding the separator or a line break is enclosed in double quotes.
                    string value = textList[i];
                    if (value != null && (value.Contains(separator[0].ToString()) || value.Contains("\n") || value.Contains("\r")))
                        value = "\"" + value.Replace("\"", "\"\"") + "\"";
                    tmpStr += value;
                }
                if (i < count-1)
                    tmpStr += separator[0];
            }

            wrt.WriteLine(tmpStr);
        }
        #endregion
    }
}
