/*
 * Shows a structured-view BACnet object as a tree and reacts to what the user does with it. The
 * first updateControls call hands the object to the tree control, and initControls wires tree
 * selection to a handler that fills the read-only node type, subtype and annotation boxes and
 * turns the object-values button on or off. Printing flattens the tree depth-first into a
 * three-column DataTable and renders it to a PDF shown in a dialog. The object-values button walks
 * the selected subtree, collects one default-property reference per watchable object, and opens a
 * watchlist form while communication is paused. Every tree node's Tag must hold a
 * LannonexDevObjReference, and every structured-view node must be a StructuredViewTreeNode.
 */
using System;
using System.Collections.Generic;
using BACnet;
using BACnet.Types;
using System.Windows.Forms;

namespace ValbeRix
{
    /// <summary>
    /// Zeigt die Attribute eines BACnet-Objektes vom Type StructuredView an.
    /// </summary>
    public partial class ObjAttrStructuredViewUC : ObjAttrUserControl
    {
        /// <summary>
        /// Lets updateControls build the tree only once; later updates leave the existing tree as
        /// it is.
        /// </summary>
        private bool isInitial = true;

        #region Public Object Methods

        /// <summary>
        /// Standard-Konstruktor.
        /// </summary>
        public ObjAttrStructuredViewUC()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Inherited method for initializing the control. Adapt editing controls with localized
        /// text.
        /// </summary>
        protected override void initControls()
        {
            // Focus goes to the tab control rather than to the first editing control.
            this.ActiveControl = tabControl;

            // These localized property texts replace the captions set in the designer.
            groupBoxNodeType.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_NODE_TYPE);
            groupBoxNodeSubtype.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_NODE_SUBTYPE);
            groupBoxSubordinateAnnotation.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_SUBORDINATE_ANNOTATIONS);

            // Each call adds one more subscription, so calling this twice without removeUC would
            // run the handler twice per selection.
            structuredViewTreeViewUC.treeView.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
        }
        #region Methods - updating edit controls

        /// <summary>
        /// Inherited method for updating items of the StructuredView tree view.
        /// </summary>
        protected override void updateControls()
        {
            BACnetObject bacnetObject = objAttrInfo.BACnetObject;

            if (isInitial)
            {
                isInitial = false;
                // The flag is cleared before Init runs, so Init is not retried on the next update
                // even if this call throws.
                structuredViewTreeViewUC.Init(bacnetObject);
            }
        }

        #endregion

        /// <summary>
        /// Entkapselt die einzelnen Steuerelemente, falls sie für eine wiederholte Initialisierung entfernt
        /// werden sollen.
        /// </summary>
        private void removeUC()
        {
            // Removing a new delegate instance still detaches the handler, because delegate
            // removal matches by target and method.
            structuredViewTreeViewUC.treeView.AfterSelect -= new TreeViewEventHandler(TreeView_AfterSelect);
        }

        #endregion

        #region Event Handling Methods

        /// <summary>
        /// Druckt den Inhalt des Treeview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            ALROREN.Common.Reporting.ReportBuilder.Layout layout =
                new ALROREN.Common.Reporting.ReportBuilder.Layout();

            layout.FontSize = 9F;

            layout.Head_1 = Properties.Resources.IDS_APP_TITLE;
            layout.Head_2 = Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_STRUCTURED_VIEW);
            layout.Head_3 = "";

            layout.Foot_1_1 = Properties.Resources.IDS_PROJECT + ": ";
            // Uses the project name when the project description is null, empty or whitespace.
            layout.Foot_1_2 = !string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.ProjectDescr) ?
                MainForm.Current.PrjSettings.ProjectDescr : MainForm.Current.PrjInfo.Project;
            layout.Foot_2_1 = Properties.Resources.IDS_USERNAME + ": ";
            layout.Foot_2_2 = MainForm.Current.AppSettings.UserName;
            layout.Foot_3_1 = "";
            layout.Foot_3_2 = "";

            // These indices refer to the DataTable built below: 0 is the Level column and 2 is the
            // Text column.
            layout.LevelColumnIndex = 0;
            layout.TreeNodeTextColumnIndex = 2;

            layout.Landscape = false;
            layout.Indent = 5;

            // The three layout columns match the three DataTable columns one to one, so adding or
            // removing a column means changing both.
            layout.Columns = new ALROREN.Common.Reporting.ReportBuilder.Column[3];

            layout.Columns[0] = new ALROREN.Common.Reporting.ReportBuilder.Column(ALROREN.Common.Reporting.ReportBuilder.Orientation.Absolute, 0.0F, ALROREN.Common.Reporting.ReportBuilder.Alignment.Center, true, ALROREN.Common.Reporting.ReportBuilder.ColumnType.Bitmap);
            layout.Columns[1] = new ALROREN.Common.Reporting.ReportBuilder.Column(ALROREN.Common.Reporting.ReportBuilder.Orientation.Absolute, 7.0F, ALROREN.Common.Reporting.ReportBuilder.Alignment.Center, true, ALROREN.Common.Reporting.ReportBuilder.ColumnType.Bitmap);
            layout.Columns[2] = new ALROREN.Common.Reporting.ReportBuilder.Column(ALROREN.Common.Reporting.ReportBuilder.Orientation.Absolute, 93.0F, ALROREN.Common.Reporting.ReportBuilder.Alignment.Left, true, ALROREN.Common.Reporting.ReportBuilder.ColumnType.String);

            // The table name comes from the control's Text and also becomes part of the PDF file
            // name.
            System.Data.DataTable dataTable = new System.Data.DataTable( this.Text );

            System.Data.DataColumn dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.Int32");
            dataColumn1.ColumnName = "Level";
            dataColumn1.Caption = Properties.Resources.IDS_STRUCTUREDVIEW_LEVEL;
            dataTable.Columns.Add(dataColumn1);

            System.Data.DataColumn dataColumn2 = new System.Data.DataColumn();
            dataColumn2.DataType = System.Type.GetType("System.Int32");
            dataColumn2.ColumnName = "Icon";
            dataColumn2.Caption = "";
            dataTable.Columns.Add(dataColumn2);

            System.Data.DataColumn dataColumn3 = new System.Data.DataColumn();
            dataColumn3.DataType = System.Type.GetType("System.String");
            dataColumn3.ColumnName = "Text";
            dataColumn3.Caption = Properties.Resources.IDS_STRUCTUREDVIEW_OBJECTS;
            dataTable.Columns.Add(dataColumn3);

            // Starts at level 0 with the root nodes, so the printed rows follow the tree's visible
            // order.
            printLevel(0, dataTable, structuredViewTreeViewUC.treeView.Nodes);

            try {
                // The path is the temp folder, then the app title, an underscore, the table name
                // and ".pdf". For example, temp "C:\Temp\", title "App" and table "View" give
                // "C:\Temp\App_View.pdf", so each print with the same names reuses the same path.
                string xslPath = string.Format("{0}{1}_{2}.pdf", System.IO.Path.GetTempPath(), Properties.Resources.IDS_APP_TITLE, dataTable.TableName);
                ALROREN.Common.Reporting.ReportBuilder reportBuilder = new ALROREN.Common.Reporting.ReportBuilder();
                // The Icon column holds each node's ImageIndex, and the image list is passed along
                // with it.
                reportBuilder.Render(layout, structuredViewTreeViewUC.imageListTree, dataTable, xslPath);

                ReportForm reportForm = new ReportForm(xslPath);
                reportForm.ShowDialog(this);
            }
            catch (Exception exception)
            {
                // Shows the full exception text, including the stack trace, rather than only the
                // message.
                MessageBox.Show(this, exception.ToString(), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Adds one row per node in pre-order and then recurses into the node's children with level
        /// + 1. For example, root A with children B and C, where B has child D, gives the rows
        /// A(0), B(1), D(2), C(1). An empty collection adds nothing.
        /// </summary>
        private void printLevel( int level, System.Data.DataTable dataTable, TreeNodeCollection nodes )
        {
            foreach (TreeNode treeNode in nodes)
            {
                System.Data.DataRow dataRow = dataTable.NewRow();

                dataRow["Level"] = level;
                dataRow["Icon"] = treeNode.ImageIndex;
                dataRow["Text"] = treeNode.Text;

                dataTable.Rows.Add(dataRow);

                // print referenced subordinate structured view

                printLevel( level + 1, dataTable, treeNode.Nodes );
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Entsorgt verwaltete Ressourcen, die vom Steuerelement verwendet werden.
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen. Andernfalls false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event Handling Methods

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode treeNode = e.Node;
            // Every node's Tag must hold a LannonexDevObjReference; any other Tag type throws an
            // InvalidCastException here.
            Lannonex.Data.LannonexDevObjReference devObjRef = (Lannonex.Data.LannonexDevObjReference)treeNode.Tag;

            // Only a structured-view node with at least one child enables the button, because
            // insertSubRefs collects only from child nodes.
            if (devObjRef.ObjectID.Type == BACnetObjectType.OBJECT_STRUCTURED_VIEW && treeNode.Nodes.Count > 0)
            {
                buttonObjectsValues.Enabled = true;
            }
            else
            {
                buttonObjectsValues.Enabled = false;
            }

            // For any other object type, the three detail boxes are cleared and nothing more is
            // read.
            if (devObjRef.ObjectID.Type != BACnetObjectType.OBJECT_STRUCTURED_VIEW)
            {
                textBoxNodeType.Text = "";
                textBoxNodeSubtype.Text = "";
                textBoxSubordinateAnnotation.Text = "";

                return;
            }
          
            // The cast assumes the tree control creates structured-view nodes as
            // StructuredViewTreeNode.
            StructuredView.StructuredViewTreeViewUC.StructuredViewTreeNode structuredViewTreeNode = (StructuredView.StructuredViewTreeViewUC.StructuredViewTreeNode)treeNode;

            if (structuredViewTreeNode.NodeType.HasValue)
            {
                // NodeType is nullable, so its display text is shown only when a value is present.
                textBoxNodeType.Text = Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetNodeType), (int)structuredViewTreeNode.NodeType.Value);
            }
            else
            {
                textBoxNodeType.Text = "";
            }

            textBoxNodeSubtype.Text = structuredViewTreeNode.NodeSubtype;
            textBoxSubordinateAnnotation.Text = structuredViewTreeNode.Annotation;
        }

        private void buttonObjectsValues_Click(object sender, EventArgs e)
        {
            try
            {
                // Communication is stopped before references are gathered, and the finally block
                // restarts it even when a cast or the form constructor throws. Show is modeless,
                // so communication resumes as soon as the form opens, not when it closes.
                MainForm.Current.StopCommunication();

                // The button is enabled only when a structured-view node with children is
                // selected. With no selection, the null node throws inside insertSubRefs, and the
                // exception is caught below.
                StructuredView.StructuredViewTreeViewUC.StructuredViewTreeNode treeNode = (StructuredView.StructuredViewTreeViewUC.StructuredViewTreeNode)structuredViewTreeViewUC.treeView.SelectedNode;
                // Keys are the references' string forms, which keeps duplicates out.
                Dictionary<string, Lannonex.Data.LannonexDevObjPropReference> devObjPropRefDictionary = new Dictionary<string, Lannonex.Data.LannonexDevObjPropReference>();

                insertSubRefs(devObjPropRefDictionary, treeNode);

                StructuredViewWatchlistForm structuredViewWatchlistForm = new StructuredViewWatchlistForm(devObjPropRefDictionary, treeNode.BACnetObj);
                structuredViewWatchlistForm.Show(this);
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                MainForm.Current.StartCommunication();
            }
        }

        /// <summary>
        /// Recurses through nested structured-view nodes without adding the views themselves. Only
        /// leaf objects of a watchlist-valid type that have a default property contribute one entry
        /// each.
        /// </summary>
        private void insertSubRefs(Dictionary<string, Lannonex.Data.LannonexDevObjPropReference> devObjPropRefDictionary, TreeNode parentTreeNode)
        {
            foreach (TreeNode treeNode in parentTreeNode.Nodes)
            {
                Lannonex.Data.LannonexDevObjReference devObjRef = (Lannonex.Data.LannonexDevObjReference)treeNode.Tag;

                if (devObjRef.ObjectID.Type != BACnetObjectType.OBJECT_STRUCTURED_VIEW)
                {
                    if (MainForm.IsValidWatchlistObjType(devObjRef.ObjectID.Type))
                    {
                        Lannonex.Data.LannonexDevObjPropReference devObjPropRef = null;
                        // Object types with no default property are skipped without producing an
                        // entry.
                        BACnetPropertyID? bacnetPropertyID = ALROREN.Database.OdbObject.GetDefaultBACnetPropertyID(devObjRef.ObjectID.Type);

                        if (bacnetPropertyID != null)
                        {
                            // The device ID is part of the reference only when the node's
                            // reference carries one.
                            if (devObjRef.HasDeviceID)
                            {
                                devObjPropRef = new Lannonex.Data.LannonexDevObjPropReference(devObjRef.DeviceID, devObjRef.ObjectID, bacnetPropertyID.Value);
                            }
                            else
                            {
                                devObjPropRef = new Lannonex.Data.LannonexDevObjPropReference(devObjRef.ObjectID, bacnetPropertyID.Value);
                            }

                            // When the same object appears under several branches, the first
                            // reference found is kept and later ones are ignored.
                            if (!devObjPropRefDictionary.ContainsKey( devObjPropRef.ToString() ))
                            {
                                devObjPropRefDictionary.Add(devObjPropRef.ToString(), devObjPropRef);
                            }
                        }
                    }
                }
                else
                {
                    insertSubRefs(devObjPropRefDictionary, treeNode);
                }
            }
        }

        #endregion
    }
}
