using System.Collections.Generic;
using System.IO;

namespace BACnet.UI
{
    /// <summary>
    /// EdeExportObjectTypesCSVFileWriter.
    /// </summary>
    internal class EdeExportObjectTypesCSVFileWriter : EdeCSVFileDataExchange
    {
        #region Constants

        /// <summary>
        /// The column count.
        /// </summary>
        private const int columnCount = 8; // 1st: code, 2nd: Object Type
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EdeExportObjectTypesCSVFileWriter"/> class.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public EdeExportObjectTypesCSVFileWriter(string filePath) : base(filePath)
        {
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="EdeExportObjectTypesCSVFileWriter"/> class.
        /// </summary>
        ~EdeExportObjectTypesCSVFileWriter()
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
            textList.Add("#Encoding of BACnet Object Types");
            // write 1st line
            writeColumn(textList);

            //###############
            //second row
            //###############
            textList = new List<string>();
            // Only two of the eight columns are named. The other six stay empty in every row.
            textList.Add("#Code");
            textList.Add("Object Type");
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

            // Every row is padded to eight fields even though only the code and object type are
            // filled. For example, a data row becomes the code, the text and six empty fields,
            // with seven separators. A longer list would not be cut.
            int count = (columnCount < textList.Count ? textList.Count : columnCount);

            for (int i = 0; i < count; i++)
            {
                if (textList.Count > i)
                    tmpStr += textList[i];
                if (i < count - 1)
                    tmpStr += separator[0];
            }

            wrt.WriteLine(tmpStr);
        }
        #endregion
    }
}
