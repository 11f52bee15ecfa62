/*
 * Writes a scan log as a CSV file: the constructor creates or overwrites the file and opens a
 * writer with the given encoding. WriteHeaderInfo writes key and value lines from the base class's
 * HeaderInfo, then a blank line and the column names. After that, each WriteDataColumns call adds
 * one data row. Close flushes and releases the file, and no writes are possible after it.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BACnet.Access;

namespace BACnet.UI
{
    /// <summary>
    /// Defines a class to write scan log csv file.
    /// </summary>
    public class ScanCsvFileWriter : ScanCsvFileDataExchange
    {
        #region member variables

        protected FileStream fs;
        protected System.IO.TextWriter writer;

        #endregion


        #region constructors

        /// <summary>
        /// FileMode.Create replaces an existing file of the same name with an empty one.
        /// </summary>
        public ScanCsvFileWriter(string fileName, Encoding encoding)
        {
            fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
            writer = new System.IO.StreamWriter(fs, encoding);
        }

        ~ScanCsvFileWriter()
        {

        }

        #endregion


        #region methodes

        /// <summary>
        /// Closes the writer before the stream so buffered text is flushed first; both fields are
        /// set to null, so a second call does nothing.
        /// </summary>
        public void Close()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
            }

            if (fs != null)
            {
                fs.Close();
                fs = null;
            }
        }

        /// <summary>
        /// Writes header information of csv file.
        /// </summary>
        public void WriteHeaderInfo()
        {
            // Document info
            writer.WriteLine(IdTypeOfFile + separator[0] + HeaderInfo.TypeOfFile);
            // Each header line is an identifier, the first separator character, then its value.
            writer.WriteLine(IdEncoding + separator[0] + HeaderInfo.Encoding);
            writer.WriteLine(IdLayoutVersion + separator[0] + HeaderInfo.LayoutVersion);
            writer.WriteLine(IdFirstDataRow + separator[0] + HeaderInfo.FirstDataRow);
            writer.WriteLine(IdDateTime + separator[0] + HeaderInfo.DateTime);
            // Line seperator of document info and content line
            writer.WriteLine("");
            // Content info
            writer.WriteLine(string.Join(separator[0].ToString(), HeaderInfo.ColumnNames));
        }

        /// <summary>
        /// Writes data columns in to the cvs file.
        /// </summary>
        /// <param name="dataColumns">string array of data columns</param>
        public void WriteDataColumns(string[] dataColumns)
        {
            // Fields are joined with the first separator character; a field containing it is
            // wrapped in double quotes, so with ';' the value a;b is written as "a;b". Null or
            // blank fields are written unchanged.
            string str = "";
            bool first = true;

            foreach (string sIn in dataColumns)
            {
                string sOut = sIn;
                if(!string.IsNullOrWhiteSpace(sIn))
                        if(sIn.Contains(separator[0].ToString()))
                            sOut = string.Format("\"{0}\"",sIn);

                if (!first)
                    str = str + separator[0];
                first = false;
                str = str + sOut;
            }
            
            writer.WriteLine(str);
        }

        #endregion
    }
}
