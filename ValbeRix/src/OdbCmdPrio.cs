/*
 * Pairs a priority number with a symbol and a text, orders instances by priority alone, and
 * formats them as "[priority] text" for display.
 */
using System;

namespace ValbeRix
{
    public class OdbCmdPrio : IComparable<OdbCmdPrio>
    {
        int priority;
        ALROREN.Database.OdbCommandPrioSymbol symbol;
        string text;

        public OdbCmdPrio(OdbCmdPrio odbCmdPrio)
        {
            priority = odbCmdPrio.priority;
            symbol = odbCmdPrio.symbol;
            text = odbCmdPrio.text;
        }

        public OdbCmdPrio(int priority, ALROREN.Database.OdbCommandPrioSymbol symbol, string text)
        {
            this.priority = priority;
            this.symbol = symbol;
            this.text = text;
        }
        /// <summary>
        /// Symbol and text keep their defaults; text stays null, which ToString prints as empty.
        /// </summary>
        public OdbCmdPrio(int priority)
        {
            this.priority = priority;
        }

        public int Priority
        {
            get { return priority; }
        }

        public ALROREN.Database.OdbCommandPrioSymbol Symbol
        {
            get { return symbol; }
            set { symbol = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Sorting is ascending by priority, and other must not be null. For example, 3 against 5
        /// gives -2, so 3 comes first.
        /// </summary>
        public int CompareTo(OdbCmdPrio other) 
        {
            return priority - other.priority;
        }

        /// <summary>
        /// A priority of -1 prints as "-", and blank text prints as nothing, so the result is "[-]
        /// ".
        /// </summary>
        public override string ToString() 
        {
            return String.Format("[{0}] {1}", priority == -1 ? "-" : priority.ToString(), String.IsNullOrWhiteSpace(text) ? "" : text);
        }
    }
}
