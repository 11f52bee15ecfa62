/*
 * Holds the column layout and cell rows of a known-devices table as event data; the constructor
 * stores the four arrays and private setters keep them from being replaced later.
 */
using System;
using System.Windows.Forms;

namespace BACnet.UI
{
    public class KnownDevicesPrintEventArgs : EventArgs
    {
        public KnownDevicesPrintEventArgs(int[] defaultColWidths, HorizontalAlignment[] colAligns, string[] headerTexts,
                                          string[][] entries)
        {
            // The arrays are kept as passed, with no check that their lengths match each other or
            // each row in Entries.
            DefaultColWidths = defaultColWidths;
            ColAligns        = colAligns;
            HeaderTexts      = headerTexts;
            Entries          = entries;
        }

        public int[] DefaultColWidths { get; private set; }
        public HorizontalAlignment[] ColAligns { get; private set; }
        public string[] HeaderTexts { get; private set; }
        public string[][] Entries { get; private set; }
    }
}
