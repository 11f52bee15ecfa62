/*
 * Shows a legend of three colored labels (Historie, Scan, Unterschiede); Init recolors only the
 * history swatch once the labels exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeRix
{
    public partial class HistLegendUserControl : UserControl
    {
        public HistLegendUserControl()
        {
            InitializeComponent();
        }

        private void HistLegendUserControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The scan and difference labels keep their designer colors: a white background and red
        /// bold text.
        /// </summary>
        public void Init(Color backColorHist)
        {
            labelBackColorHist.BackColor = backColorHist;
        }
    }
} 
