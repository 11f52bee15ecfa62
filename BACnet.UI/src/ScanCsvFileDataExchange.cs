/*
 * Abstract base that keeps a semicolon separator, key strings for header entries, names for the
 * two encoding values, and a header record created in the constructor for derived classes to read
 * or fill.
 */
namespace BACnet.UI
{
    public abstract class ScanCsvFileDataExchange
    {
        protected const string IdLayoutVersion = "LayoutVersion";
        protected const string IdTypeOfFile    = "TypeOfFile";
        protected const string IdFirstDataRow  = "FirstDataRow";
        protected const string IdDateTime      = "Generiert am";
        protected const string IdEncoding      = "Encoding";

        public const string EncodingAnsi = "Ansi";
        public const string EncodingUTF8 = "UTF8";

        /// <summary>
        /// Defaults: FirstDataRow 8, LayoutVersion -1, empty strings and null ColumnNames.
        /// </summary>
        public class FileHeaderInfo
        {
            public string TypeOfFile     = "";
            public string Encoding       = "";
            public int    LayoutVersion  = -1;
            public int    FirstDataRow   = 8;
            public string DateTime       = "";
            public string[] ColumnNames  = null;
        }

        /// <summary>
        /// Held as a one-element char array set in the constructor rather than a single char.
        /// </summary>
        protected char[] separator;

        public ScanCsvFileDataExchange()
        {
            separator = new char[1];
            separator[0] = ';';
            HeaderInfo = new FileHeaderInfo();
        }

        public FileHeaderInfo HeaderInfo { get; set; }
    }
}
