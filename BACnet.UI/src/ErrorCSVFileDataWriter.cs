/*
 * Writes an error report as separator-delimited text lines: a key/value header block, then a blank
 * line and column titles, then one line per error. The separator and the header values come from
 * members inherited from ErrorCSVFileDataExchange. Callers construct it, call WriteHeader, then
 * WriteDataHeader, then WriteDataColumn for each row, and finish with Close.
 */
using System;
using System.Text;
using System.IO;

namespace BACnet.UI
{
    internal class ErrorCSVFileDataWriter : ErrorCSVFileDataExchange
    {
        protected FileStream fs;
        protected TextWriter wrt;

        public ErrorCSVFileDataWriter(string filePath)
        {
            // FileMode.Create overwrites an existing file, and FileShare.None keeps others from
            // opening it while it is being written.
            fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);
            wrt = new StreamWriter(fs, Encoding.Default);
        }

        ~ErrorCSVFileDataWriter()
        {
        }

        public void Close()
        {
            // The writer closes before the stream so that its buffered text is flushed first;
            // nulling both fields makes a repeated Close do nothing.
            if (wrt != null)
            {
                wrt.Close();
                wrt = null;
            }

            if (fs != null)
            {
                fs.Close();
                fs = null;
            }
        }

        public void WriteHeader(string project, string user)
        {
            fs.Seek(0, SeekOrigin.Begin);

            wrt.WriteLine("TypeOfFile" + separator[0] + typeOfFile);
            wrt.WriteLine("Encoding" + separator[0] + encoding);
            wrt.WriteLine("LayoutVersion" + separator[0] + 1.ToString());
            // Seven header lines, plus the blank line and column titles from WriteDataHeader, fill
            // rows 1 to 9, so data starts on row 10.
            wrt.WriteLine("FirstDataRow" + separator[0] + 10.ToString());
            wrt.WriteLine("Projekt" + separator[0] + project);
            wrt.WriteLine("Generiert am" + separator[0] + dateTime);
            wrt.WriteLine("Benutzer" + separator[0] + user);
        }

        public void WriteDataHeader()
        {
            wrt.WriteLine("");
            wrt.WriteLine("Device" + separator[0] + "Object" + separator[0] + "Property" + separator[0] + "Error");
        }

        public void WriteDataColumn(string device, string obj, string property, string error)
        {
            wrt.WriteLine(device + String.Format("{0}", separator[0]) + obj + String.Format("{0}", separator[0]) + property + String.Format("{0}", separator[0]) + error);
        }
    }
}
