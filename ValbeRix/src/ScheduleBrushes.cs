/*
 * Creates one solid brush per configured object-state colour and pairs brushes with labels to
 * build a schedule legend. The first five brush slots are reserved for the default, null,
 * unspecified, inactive and active values, and slots from index 5 on hold multistate values. The
 * legend is built either from the fixed binary states or from the multistate list.
 * CreateMultistateValueBrushArray must run before CreateMultistateLegendArray, because the latter
 * reads the list's Count.
 */
using BACnet;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lannonex;
using ALROREN.Collections.Generic;

namespace ValbeRix
{
    internal class ScheduleBrushes
    {
        /// <summary>
        /// Holds one brush per entry of ObjectStateColors.Colors, in the same order, so a colour's
        /// position sets its role.
        /// </summary>
        private SolidBrush[] valueBrushes;
        private SortedArrayList<ValueBrushRef> multistateValueBrushArray;
        private ValueBrushRef[] legendArray;
        private string nullText = "NULL";

        public ScheduleBrushes(string nullText, AppSettings appSettings)
        {
            if (nullText != null)
                this.nullText = nullText;
            this.init(appSettings);
        }

        public int ValueBrushCount
        {
            // Counts only the multistate slots; for example, 12 configured colours give 7.
            get { return this.valueBrushes.Length - 5; }
        }

        public SolidBrush NullValueBrush
        {
            get { return this.valueBrushes[1]; }
        }

        public SolidBrush DefaultValueBrush
        {
            get { return this.valueBrushes[0]; }
        }

        public SolidBrush UnspecifiedValueBrush
        {
            get { return this.valueBrushes[2]; }
        }

        public SolidBrush InactiveValueBrush
        {
            get { return this.valueBrushes[3]; }
        }

        public SolidBrush ActiveValueBrush
        {
            get { return this.valueBrushes[4]; }
        }

        public SortedArrayList<ValueBrushRef> MultistateValueBrushArray
        {
            get { return this.multistateValueBrushArray; }
        }

        public ValueBrushRef[] LegendArray
        {
            get { return this.legendArray; }
        }

        public SolidBrush GetMultistateValueBrush(int index)
        {
            // Index 0 maps to slot 5, the first slot after the reserved ones.
            return this.valueBrushes[index + 5];
        }

        internal void CreateMultistateValueBrushArray()
        {
            this.multistateValueBrushArray = new SortedArrayList<ValueBrushRef>(true);
        }

        internal void CreateBinaryLegendArray(string stateTextInactive, string stateTextActive)
        {
            this.legendArray = new ValueBrushRef[3];
            // The null entry uses value -1 so it stays apart from the binary values 0 and 1.
            this.legendArray[0] = new ValueBrushRef(-1, this.nullText, this.NullValueBrush);
            this.legendArray[1] = new ValueBrushRef(0, stateTextInactive, this.InactiveValueBrush);
            this.legendArray[2] = new ValueBrushRef(1, stateTextActive, this.ActiveValueBrush);
        }

        internal void CreateMultistateLegendArray()
        {
            // Adds one slot for the null entry at position 0; for example, 3 multistate entries
            // give a legend of 4.
            this.legendArray = new ValueBrushRef[this.multistateValueBrushArray.Count + 1];
            int index = 0;
            this.legendArray[index++] = new ValueBrushRef(-1, this.nullText, this.NullValueBrush);
            for (int i = 0; i < this.multistateValueBrushArray.Count; i++)
                this.legendArray[index++] = this.multistateValueBrushArray[i];
        }

        private void init(AppSettings appSettings)
        {
            // During construction every field is still null, so this call releases nothing.
            this.Dispose();
            this.valueBrushes = new SolidBrush[appSettings.ObjectStateColors.Colors.Length];
            for (int i = 0; i < this.valueBrushes.Length; i++)
            {
                this.valueBrushes[i] = new SolidBrush(appSettings.ObjectStateColors.Colors[i]);
            }
        }

        /// <summary>
        /// Clears the legend as well, because its entries refer to brushes that are disposed below.
        /// </summary>
        internal void Dispose()
        {
            if (this.multistateValueBrushArray != null)
            {
                this.multistateValueBrushArray.Clear();
                this.multistateValueBrushArray = null;
            }
            this.legendArray = null;
            if (this.valueBrushes != null)
            {
                foreach (var brush in this.valueBrushes)
                    brush.Dispose();
                this.valueBrushes = null;
            }
        }

        /// <summary>
        /// Drops only the multistate list; the brushes and any existing legend are kept.
        /// </summary>
        internal void ResetColorTable()
        {
            if (this.multistateValueBrushArray != null)
            {
                this.multistateValueBrushArray.Clear();
                this.multistateValueBrushArray = null;
            }
        }
    }
}
