/*
 * Data object pairing a command priority with display text and a symbol, serialized to XML under
 * the "urn:ca:WebService" namespace.
 */
using System;
using System.Xml.Serialization;

namespace ALROREN.Database
{
    [Serializable]
    [XmlType(Namespace = "urn:ca:WebService")]
    public class CmdPrio
    {
        private int priority;
        private string text;
        private OdbCommandPrioSymbol symbol;

        public CmdPrio()
        {
        }

        public CmdPrio(int priority, string text, OdbCommandPrioSymbol symbol)
        {
            this.priority = priority;
            this.text = text;
            this.symbol = symbol;
        }

        [XmlElement("priority")]
        public Int32 Priority
        {
            get { return priority; }
            set { this.priority = value; }
        }

        [XmlElement("text")]
        public String Text
        {
            get { return text; }
            set { this.text = value; }
        }
        
        /// <summary>
        /// The symbol goes into XML as its integer value; the enum-typed Symbol property is
        /// excluded from serialization. The cast accepts any integer, including one that matches no
        /// named symbol.
        /// </summary>
        [XmlElement("symbol")]
        public Int32 SymbolInt
        {
            get { return (Int32)this.symbol; }
            set { this.symbol = (OdbCommandPrioSymbol)value; }
        }

        [XmlIgnore]
        public OdbCommandPrioSymbol Symbol
        {
            get { return symbol; }
            set { this.symbol = value; }
        }
    }
}
