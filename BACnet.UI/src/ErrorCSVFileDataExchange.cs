/*
 * Holds the settings shared by error CSV export: fixed header constants, a semicolon separator and
 * a creation timestamp.
 */
using System;
using Lannonex.Data;
using BACnet.Types;

namespace BACnet.UI {
    internal class ErrorCSVFileDataExchange {
        protected const String typeOfFile = "BACnet.UI Error CSV Export";
        protected const String encoding = "ANSI";
        protected const Int32 layoutVersion = 1;
        protected const Int32 firstDataRow = 10;
        protected Char[] separator;
        /// <summary>
        /// Captured once per instance when it is created, formatted by the current culture.
        /// </summary>
        protected String dateTime = DateTime.Now.ToString();

        public ErrorCSVFileDataExchange() {
            separator = new Char[1];
            separator[0] = ';';
        }
    }
}
