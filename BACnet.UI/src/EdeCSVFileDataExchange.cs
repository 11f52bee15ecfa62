/*
 * Creates or overwrites a file and writes semicolon-separated text to it through a writer that
 * uses the system default encoding. Close releases the writer and then the stream, setting each to
 * null, so a repeated call does nothing.
 */
#define TRACE
using System.IO;
using System.Text;

using Lannonex.Data;
using BACnet.Access;
using BACnet.Types;

namespace BACnet.UI {
    /// <summary>
    /// csv csv_EdeFormat Data Exchange
    /// </summary>
    internal class EdeCSVFileDataExchange {
        protected char[] separator;
        protected FileStream fs;
        protected TextWriter wrt;

        public EdeCSVFileDataExchange(string filePath) {
            separator = new char[1];
            separator[0] = ';';
            fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Read);
            wrt = new StreamWriter(fs, System.Text.Encoding.Default);
        }

        public void Close() {
            if(wrt != null) {
                // Closing the writer first flushes any buffered text into the stream before that
                // stream is closed.
                wrt.Close();
                wrt = null;
            }
            if(fs != null) {
                fs.Close();
                fs = null;
            }
        }

    }
}
