/*
 * Shows a group object's properties in a tabbed user control whose layout comes from
 * InitializeComponent. initControls captions the recipients group box and builds the one-column
 * recipients grid. updateControls then looks up the COVURecipients property and, when it holds an
 * array of recipients, enables the group box and fills the grid. Because rows are written by
 * column index, the grid's columns must exist before any fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    public partial class ObjAttrGlobalGroupUC : ObjAttrUserControl
    {

        public ObjAttrGlobalGroupUC()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each value is both a cell index in the grid's rows and the Tag of the matching column,
        /// so the order must follow columnKeys.
        /// </summary>
        enum ColumnTypeGridCOVURecipients
        {
            Recipient = 0,
        };

        protected override void initControls()
        {
            ActiveControl = tabControl;

            groupBoxCOVURecipients.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.COVURecipients, null);
            initGridCOVURecipients();
        }

        void initGridCOVURecipients()
        {
            // The header texts are the comma-separated parts of the property text. Split always
            // yields at least one part, so the single column always gets a header.
            string[] headerTexts = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.COVURecipients, null).Split(',');
            int[] columnWidth = { 650 };
            string[] columnKeys = { "Recipient" };

            extGridCOVURecipients.RowMode = true;
            extGridCOVURecipients.GridLines.ExtendMode = iGGridLinesMode.Both;
            extGridCOVURecipients.Cols.Clear();
            extGridCOVURecipients.Header.AllowPress = false;
            extGridCOVURecipients.DefaultRow.Height = 19;

            for (int colIndex = 0; colIndex < columnKeys.Length; colIndex++)
            {
                iGCol col = extGridCOVURecipients.Cols.Add(columnKeys[colIndex], headerTexts[colIndex], columnWidth[colIndex]);
                col.SortType = iGSortType.ByValue;
                col.MinWidth = 30;
                col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                extGridCOVURecipients.Cols[colIndex].Tag = (ColumnTypeGridCOVURecipients)colIndex;
            }

            extGridCOVURecipients.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridCOVURecipients.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridCOVURecipients.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridCOVURecipients.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridCOVURecipients.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridCOVURecipients.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // The grid's Tag holds the same width array used to create the columns.
            extGridCOVURecipients.Tag = columnWidth;
            // Sorting is keyed on the Recipient column. fillGridCOVURecipients sorts again after
            // adding rows, so new rows follow this order.
            extGridCOVURecipients.SortObject.Add("Recipient");
            extGridCOVURecipients.Sort();
        }

        void fillGridCOVURecipients(LannonexArray<LannonexRecipient> lannonexArray)
        {
            // Clearing first means that each refresh replaces the rows rather than appending
            // duplicates.
            extGridCOVURecipients.Rows.Clear();

            foreach (LannonexRecipient item in lannonexArray.Items)
            {
                iGRow gridRow = extGridCOVURecipients.Rows.Add();
                // The row keeps the recipient object itself, not only its display string.
                gridRow.Tag = item;

                gridRow.Cells[(int)ColumnTypeGridCOVURecipients.Recipient].ValueType = typeof(string);
                gridRow.Cells[(int)ColumnTypeGridCOVURecipients.Recipient].ReadOnly = iGBool.True;
                gridRow.Cells[(int)ColumnTypeGridCOVURecipients.Recipient].Value = item.FormatDisplayString();
            }
            extGridCOVURecipients.Sort();
        }

        protected override void updateControls()
        {
            BACnetObject obj = objAttrInfo.BACnetObject;
            List<BACnetProperty> propertyList = objAttrInfo.PropertyList;

            BACnetProperty prop = new BACnetProperty(BACnetPropertyID.COVURecipients);
            // BinarySearch needs propertyList to be sorted by the ordering BACnetProperty compares
            // with, and a probe that carries only the ID must match. A negative index means the
            // property is absent, so the grid and group box stay as they were.
            int propIndx = propertyList.BinarySearch(prop);
            if (propIndx >= 0)
            {
                prop = propertyList[propIndx];
                // Only a non-null recipient array passes to the cast. Any other value leaves the
                // group box disabled, as the designer set it.
                if (prop.Value != null && prop.Value.AppDataType == LannonexType.BACnetAppDataType.BACnetRecipient && prop.Value.BasicType == LannonexType.BasicTypes.Array)
                {
                    groupBoxCOVURecipients.Enabled = true;
                    LannonexArray<LannonexRecipient> array = (LannonexArray<LannonexRecipient>)(object)prop.Value;
                    fillGridCOVURecipients(array);
                }
            }
        }

    }
}
