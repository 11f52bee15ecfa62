/*
 * Provides two root nodes whose captions carry a timestamp, one for history data and one for
 * scans. HistoryTreeNode starts with no children; SetHistory clears it, takes the caption time and
 * the tooltip from the given HistData, keeps that data, and rebuilds a reduced Overview branch
 * plus a Devices branch. ScanTreeNode shows its caption in bold and is restamped through
 * UpdateText.
 */
using System;
using System.Windows.Forms;

namespace ValbeRix {

    // HistoryTreeNode

    public class HistoryTreeNode : BaseTreeNode {

        // Member variables ----------------------------------------------------

        // History data
        private HistData histData;

        // Overview TreeNode
        OverviewTreeNode overviewTreeNode;

        // Devices TreeNode
        DevicesTreeNode devicesTreeNode;

        // Constructor ---------------------------------------------------------

        public HistoryTreeNode () : base (TreeNodeType.History, Properties.Resources.IDS_HISTORY, TreeNodeImageIndex.Database_Blue) {
            updateText (null);
            Expand ();
        }

        // Public methods ------------------------------------------------------

        // HistData
        public HistData HistData { get { return histData; } }

        // Help function -------------------------------------------------------

        private void updateText (DateTime? dateTime) {
            string txt = "-/-";
            if (dateTime.HasValue) {
                string date = dateTime.Value.ToShortDateString ();
                string time = dateTime.Value.ToShortTimeString ();
                txt = string.Format ("{0} {1}", date, time);
            }
            this.Text = string.Format ("{0} [{1}]", Properties.Resources.IDS_HISTORY, txt);
        }

        // Public functions ----------------------------------------------------

        // DeleteHistory
        public void DeleteHistory () {
            // histData is not reset here, so the stored data stays available to HistData and to
            // the parameterless SetHistory.
            updateText (null);
            ToolTipText = "";
            this.Nodes.Clear ();
        }

        //SetHistory
        public void SetHistory() {
            // Does nothing until SetHistory(HistData) has run once; after DeleteHistory it
            // rebuilds the subtree from the data kept from that call.
            if (histData != null) { SetHistory(histData); }
        }

        // SetHistory
        public void SetHistory (HistData histData) {
            // Clearing first means repeated calls replace the subtree instead of adding a second
            // Overview and Devices pair; histData is dereferenced on the next line, so it must not
            // be null.
            this.Nodes.Clear ();
            updateText (histData.TimeStamp);
            ToolTipText = histData.Comment;

            this.histData = histData;

            // Overview
            overviewTreeNode = new OverviewTreeNode (true);
            // The overview is built with true, so it lacks the device object types and address
            // folders that the live tree has.
            this.Nodes.Add (overviewTreeNode);

            // Devices
            devicesTreeNode = new DevicesTreeNode ();
            this.Nodes.Add (devicesTreeNode);

            // Expand
            Expand ();
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // ScanTreeNode

    public class ScanTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public ScanTreeNode (TreeView treeView) : base (TreeNodeType.Scan, Properties.Resources.IDS_SCAN, TreeNodeImageIndex.Network_Green) {
            // treeView must not be null; the bold font is derived from its current font, so family
            // and size match the rest of the tree.
            this.NodeFont = new System.Drawing.Font (treeView.Font, System.Drawing.FontStyle.Bold);
            UpdateText (null);
            Expand ();
        }

        // Public functions ----------------------------------------------------

        // UpdateText
        public void UpdateText (DateTime? dateTime) {
           string txt = "-/-";
            if (dateTime.HasValue) {
                string date = dateTime.Value.ToShortDateString ();
                string time = dateTime.Value.ToShortTimeString ();
                txt = string.Format ("{0} {1}", date, time);
            }
            this.Text = string.Format ("{0} [{1}]", Properties.Resources.IDS_SCAN, txt);
        }
    }
    ///////////////////////////////////////////////////////////////////////////
}
