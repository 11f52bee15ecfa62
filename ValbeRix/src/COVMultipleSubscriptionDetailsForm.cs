/*
 * Shows a read-only details dialog for one multiple-property COV subscription. The constructor
 * stores the subscription, builds the designer controls, then fills the title bar and three text
 * boxes, and builds a two-column grid. The grid has three fixed rows: the confirmed flag, shown as
 * an image, then the time remaining and the maximum notification delay. The subscription is read
 * only while the form is being built, so later changes to it do not refresh the display.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannonex.Data;

#endregion



namespace ValbeRix
{
    class COVMultipleSubscriptionDetailsForm : System.Windows.Forms.Form
    {
        #region Attributes

		/// <summary>
		/// Set once in the constructor and read by initControls and fillGrid; it must be non-null,
		/// or building the title or the rows throws.
		/// </summary>
		private LannonexCOVMultipleSubscription subscription;
        #endregion

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        private ALROREN.Controls.ExtGrid extGrid;
        /// <summary>
        /// Image index 0 of this list is the tick that fillGrid puts in the Parameter cell of the
        /// confirmed row.
        /// </summary>
        private System.Windows.Forms.ImageList imageListGrid;
        private TextBox textBoxObjName;
        private TextBox textBoxDescr;
        private TextBox textBoxLocation;

        /// <summary>
        /// The values are cast from column indices in initGrid, so Name=0 and Parameter=1 must stay
        /// in the same order as the column ids.
        /// </summary>
        private enum ColumnTypeGrid
        {
            Name,
            Parameter
        }

        #endregion


        #region Constructors/Destructor

		public COVMultipleSubscriptionDetailsForm(string objName, string descr, string location, LannonexCOVMultipleSubscription subscription) {
			
			// Assigned before InitializeComponent and initControls because initControls reads the
			// subscription to build the title and the grid.
			this.subscription = subscription;

			InitializeComponent();

			// Must run after InitializeComponent, because it writes to the text boxes and the grid
			// that it creates.
			initControls(objName, descr, location);
		}

		private void initControls(string objName, string descr, string location) {

			// Throws InvalidCastException if the recipient's address object is not a LannonexType.
			this.Text = string.Format("{0} {1}", subscription.Recipient.ProcessID, ((LannonexType)subscription.Recipient.Recipient).FormatDisplayString());

			textBoxObjName.Text = objName;
			textBoxDescr.Text = descr;
			textBoxLocation.Text = location;

			// initGrid must run first: fillGrid writes to Cells[0] and Cells[1], which exist only
			// after the columns are added.
			initGrid();
			fillGrid();
		}

		#region Subscription Grid
 
        /// <summary>
        /// Funzione di inizializzazione griglia
        /// </summary>
        private void initGrid()
        {
            // The resource string needs at least two comma-separated header texts; with fewer,
            // headersText[i] throws IndexOutOfRangeException in the loop below.
            string[] headersText = Properties.Resources.IDS_COVMULTIPLESUBSCRIPTION_DETAILS_COLS.Split(',');
			int[] colsWidth = new int[] { 300, 200};

			// Colonne Programmate
			string[] gridSubscriptionColsIds = new string[] { "Name", "Parameter" };

			extGrid.RowMode = true;
			extGrid.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.LastRowOnGroup;
			// Clearing first means a repeated call rebuilds the columns instead of adding
			// duplicates.
			extGrid.Cols.Clear(); // Elimina tutte le colonne
			extGrid.Header.AllowPress = false;
			for (int i = 0; i < gridSubscriptionColsIds.Length; i++)
			{
				TenTec.Windows.iGridLib.iGCol gCol = extGrid.Cols.Add(gridSubscriptionColsIds[i], headersText[i], colsWidth[i]);
				gCol.SortType = TenTec.Windows.iGridLib.iGSortType.Auto;
				gCol.MinWidth = 30;

				// The Parameter column holds numbers and the confirmed image, so it sorts as
				// integers and centres both text and image.
				if (i == 1) // Seconda colonna
				{
					gCol.SortType = TenTec.Windows.iGridLib.iGSortType.Integer;
					gCol.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
					gCol.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
					gCol.CellStyle.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
				}
				else
				{
					gCol.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
					gCol.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
				}

				// For example, column 1 gets the tag ColumnTypeGrid.Parameter.
				extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
			}

			// Imposto il colore di tutte le righe della griglia a ControlLight
			extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
			extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
			extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
			extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
			extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
			extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

			// Keeps the initial column widths on the grid itself, indexed like the columns.
			extGrid.Tag = colsWidth;
		}

        #endregion
		private void fillGrid() {
			// Batches the row changes between BeginUpdate and EndUpdate so the grid repaints once.
			extGrid.BeginUpdate();

			// Clearing makes fillGrid repeatable without duplicating the three rows.
			extGrid.Rows.Clear();//Elimino tutte le righe
			object dataValue;

			TenTec.Windows.iGridLib.iGRow confirmedRow = extGrid.Rows.Add();
			confirmedRow.Cells[0].ValueType = typeof(System.String);
			confirmedRow.Cells[0].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
			dataValue = "IssueConfirmedNotifications";
			confirmedRow.Cells[0].Value = dataValue;
			confirmedRow.Cells[1].ValueType = typeof(System.Int32);
			confirmedRow.Cells[1].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
			// This cell carries no value; the confirmed state is shown only by the image.
			confirmedRow.Cells[1].Value = null;
			// When Confirmed is true, index 0 shows the tick from imageListGrid; when it is false,
			// -1 leaves the cell without an image.
			confirmedRow.Cells[1].ImageIndex = (this.subscription.Confirmed?0:-1);

			TenTec.Windows.iGridLib.iGRow timeRemainingRow = extGrid.Rows.Add();
			timeRemainingRow.Cells[0].ValueType = typeof(System.String);
			timeRemainingRow.Cells[0].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
			dataValue = "TimeRemaining";
			timeRemainingRow.Cells[0].Value = dataValue;
			timeRemainingRow.Cells[1].ValueType = typeof(System.UInt32);
			timeRemainingRow.Cells[1].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
			timeRemainingRow.Cells[1].Value = this.subscription.TimeRemaining;

			TenTec.Windows.iGridLib.iGRow notificationDelayRow = extGrid.Rows.Add();
			notificationDelayRow.Cells[0].ValueType = typeof(System.String);
			notificationDelayRow.Cells[0].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
			dataValue = "MaxNotificationDelay";
			notificationDelayRow.Cells[0].Value = dataValue;
			notificationDelayRow.Cells[1].ValueType = typeof(System.UInt32);
			notificationDelayRow.Cells[1].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
			notificationDelayRow.Cells[1].Value = this.subscription.NotificationDelay;

			extGrid.EndUpdate();
		}
		#endregion



		#region Events
		private void COVMultipleSubscriptionDetailsForm_Load(object sender, EventArgs e) {

		}

		private void COVMultipleSubscriptionDetailsForm_FormClosing(object sender, FormClosingEventArgs e) {

		}


		#endregion



		#region Destructor
		/// <summary>
		/// Funzione di uscita
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // The container also owns imageListGrid, because that list was created with it
                    // in InitializeComponent.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Destructor

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label label1;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COVMultipleSubscriptionDetailsForm));
			this.btnClose = new System.Windows.Forms.Button();
			this.extGrid = new ALROREN.Controls.ExtGrid();
			this.imageListGrid = new System.Windows.Forms.ImageList(this.components);
			this.textBoxObjName = new System.Windows.Forms.TextBox();
			this.textBoxDescr = new System.Windows.Forms.TextBox();
			this.textBoxLocation = new System.Windows.Forms.TextBox();
			System.Windows.Forms.Label label2;
			System.Windows.Forms.Label label3;
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// extGrid
			// 
			resources.ApplyResources(this.extGrid, "extGrid");
			this.extGrid.DefaultAutoGroupRow.Height = 20;
			this.extGrid.DefaultRow.Height = ((int)(resources.GetObject("resource.Height")));
			this.extGrid.DefaultRow.NormalCellHeight = ((int)(resources.GetObject("resource.NormalCellHeight")));
			this.extGrid.ImageList = this.imageListGrid;
			this.extGrid.Name = "extGrid";
			this.extGrid.RowMode = true;
			// 
			// imageListGrid
			// 
			this.imageListGrid.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGrid.ImageStream")));
			this.imageListGrid.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListGrid.Images.SetKeyName(0, "Ok_Green_16.png");
			// 
			// textBoxObjName
			// 
			resources.ApplyResources(this.textBoxObjName, "textBoxObjName");
			this.textBoxObjName.Name = "textBoxObjName";
			this.textBoxObjName.ReadOnly = true;
			// 
			// textBoxDescr
			// 
			resources.ApplyResources(this.textBoxDescr, "textBoxDescr");
			this.textBoxDescr.Name = "textBoxDescr";
			this.textBoxDescr.ReadOnly = true;
			// 
			// textBoxLocation
			// 
			resources.ApplyResources(this.textBoxLocation, "textBoxLocation");
			this.textBoxLocation.Name = "textBoxLocation";
			this.textBoxLocation.ReadOnly = true;
			// 
			// COVMultipleSubscriptionDetailsForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBoxLocation);
			this.Controls.Add(label3);
			this.Controls.Add(this.textBoxDescr);
			this.Controls.Add(this.textBoxObjName);
			this.Controls.Add(label2);
			this.Controls.Add(label1);
			this.Controls.Add(this.extGrid);
			this.Controls.Add(this.btnClose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "COVMultipleSubscriptionDetailsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.COVMultipleSubscriptionDetailsForm_FormClosing);
			this.Load += new System.EventHandler(this.COVMultipleSubscriptionDetailsForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

    }
}
