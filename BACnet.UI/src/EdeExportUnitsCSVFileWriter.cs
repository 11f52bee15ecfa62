using System.Collections.Generic;
using System.IO;

namespace BACnet.UI
{
    /// <summary>
    /// EdeExportUnitsCSVFileWriter.
    /// </summary>
    internal class EdeExportUnitsCSVFileWriter : EdeCSVFileDataExchange
    {
        #region Constants

        /// <summary>
        /// The column count.
        /// </summary>
        private const int columnCount = 2; //1st: code, 2nd: Unit Text
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EdeExportUnitsCSVFileWriter"/> class.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public EdeExportUnitsCSVFileWriter(string filePath) : base(filePath)
        {
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="EdeExportUnitsCSVFileWriter"/> class.
        /// </summary>
        ~EdeExportUnitsCSVFileWriter()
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
            textList.Add("#Encoding of BACnet Engineering Units");
            // write 1st line
            writeColumn(textList);

            //###############
            //second row
            //###############
            textList = new List<string>();
            // These name the two data columns: the code first, then the unit text.
            textList.Add("#Code");
            textList.Add("Unit Text");
            // write 2nd line
            writeColumn(textList);
        }

        /// <summary>
        /// Writes the data column.
        /// </summary>
        /// <param name="refId">The reference id.</param>
        /// <param name="text">The text.</param>
        public void WriteDataColumn(int refId, string text)
        {
            // Appends after the header and earlier rows.
            fs.Seek(0, SeekOrigin.End);
            List<string> textList = new List<string>();
            // The code column holds refId written as decimal text.
            textList.Add(refId.ToString());
            textList.Add(text);
            writeColumn(textList);
        }

        /// <summary>
        /// Writes the column.
        /// </summary>
        /// <param name="textList">The text list.</param>
        private void writeColumn(List<string> textList)
        {
            string tmpStr = "";
            // A row has at least columnCount fields, and more if the list is longer. Data rows
            // always have two entries, giving code, separator, text. The one-entry title row gets
            // a trailing separator for its empty second field.
            int count = (columnCount < textList.Count ? textList.Count : columnCount);

            for (int i = 0; i < count; i++)
            {
                if (textList.Count > i)
                    tmpStr += textList[i];
                if (i < count-1)
                    tmpStr += separator[0];
            }

            wrt.WriteLine(tmpStr);
        }
        #endregion
    }
}
