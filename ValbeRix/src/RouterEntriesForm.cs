/*
 * Shows a routing table in a read-only grid with one row per router entry, in entry order, with
 * columns for MAC, an icon showing whether a performance index is present, the performance index,
 * the status text and the network number. The constructor sets the title, builds the five columns
 * and then fills the rows. An exception while filling is shown in a message box and stops the
 * fill.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALROREN.Common;
using TenTec.Windows.iGridLib;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    public class RouterEntriesForm : Form
    {
		#region Public Constructors

		/// <summary>
		/// initGrid must run before fillGrid, because fillGrid addresses cells by the column
		/// positions it creates.
		/// </summary>
		public RouterEntriesForm(LannonexArray<LannonexRouterEntry> routerEntries)
        {
            InitializeComponent();

			Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_ROUTING_TABLE, null);
			initGrid();
            fillGrid(routerEntries);
        }
        
		#endregion Public Constructors

		#region Private Methods

		private void fillGrid(LannonexArray<LannonexRouterEntry> routerEntries)
        {
            extGrid.Rows.Clear();

            try
            {
				// Preallocates the rows so that row i corresponds to Items[i].
				extGrid.Rows.Count = routerEntries.Items.Count;
                for (int i = 0; i < routerEntries.Items.Count; i++)
                {
                    LannonexRouterEntry routerEntry = routerEntries.Items[i];
                    iGRow iGrow = extGrid.Rows[i];

                    LannonexOctetString lannonexOctetString = routerEntry.Mac;
                    // Display format "A" is set before the MAC is formatted into the cell text.
                    lannonexOctetString.DisplayStringFormat = "A";

					iGrow.Cells[(int)ColumnTypeGrid.Mac].ValueType = typeof(string);
					iGrow.Cells[(int)ColumnTypeGrid.Mac].ReadOnly = iGBool.True;
                    iGrow.Cells[(int)ColumnTypeGrid.Mac].Value = lannonexOctetString.FormatDisplayString();
                    
					iGrow.Cells[(int)ColumnTypeGrid.PerformanceIndexPresent].ValueType = typeof(int);
					iGrow.Cells[(int)ColumnTypeGrid.PerformanceIndexPresent].ReadOnly = iGBool.True;
					// The presence flag is shown only as an image: no value, and image
					// OkImageIndex when the flag is true or -1 for no image.
					iGrow.Cells[(int)ColumnTypeGrid.PerformanceIndexPresent].Value = null;
					iGrow.Cells[(int)ColumnTypeGrid.PerformanceIndexPresent].ImageIndex = routerEntry.PerformanceIndexPresent.Value?OkImageIndex:-1;

					iGrow.Cells[(int)ColumnTypeGrid.PerformanceIndex].ValueType = typeof(uint);
					iGrow.Cells[(int)ColumnTypeGrid.PerformanceIndex].ReadOnly = iGBool.True;
					iGrow.Cells[(int)ColumnTypeGrid.PerformanceIndex].Value = routerEntry.PerformanceIndex;

					iGrow.Cells[(int)ColumnTypeGrid.Status].ValueType = typeof(string);
					iGrow.Cells[(int)ColumnTypeGrid.Status].ReadOnly = iGBool.True;
					// The status enum value is turned into display text for the BACnetRouterStatus
					// type.
					iGrow.Cells[(int)ColumnTypeGrid.Status].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetRouterStatus), routerEntry.Status.EnumValue);

					iGrow.Cells[(int)ColumnTypeGrid.Network].ValueType = typeof(uint);
					iGrow.Cells[(int)ColumnTypeGrid.Network].ReadOnly = iGBool.True;
					iGrow.Cells[(int)ColumnTypeGrid.Network].Value = routerEntry.Network;
                }
            }
            catch (Exception ex)
            {
                // Rows filled before the exception remain; the rest keep their default empty
                // cells.
                MessageBox.Show(this, ex.Message, ValbeRix.Properties.Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

		/// <summary>
		/// Headers come from one comma-separated resource, which must yield at least five entries
		/// in ColumnTypeGrid order.
		/// </summary>
		private void initGrid()
		{
			string[] headers = ValbeRix.Properties.Resources.IDS_ROUTERENTRIES_COLS.Split(',');

			int[] widths = new int[] { 150, 180, 180, 150, 120 };

			string[] ids = new string[] { "Mac", "PerformanceIndexPresent", "PerformanceIndex", "Status", "Network" };

			extGrid.RowMode = true;

			extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;

			extGrid.Cols.Clear();
			// Replaces the row height that InitializeComponent loaded from resources with
			// defaultRowHeight.
			extGrid.DefaultRow.Height = defaultRowHeight;
			for (int i = 0; i < ids.Length; i++)
			{
				iGCol column = extGrid.Cols.Add(ids[i], headers[i], widths[i]);
				column.SortType = iGSortType.ByValue;
				column.MinWidth = 30;

				switch ((ColumnTypeGrid)i)
				{
					case ColumnTypeGrid.PerformanceIndexPresent:
						// The presence column has no cell value, so it is sorted by image index,
						// which groups present and absent entries.
						column.SortType = iGSortType.ByImageIndex;
						column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
						column.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
						column.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
						break;

					case ColumnTypeGrid.PerformanceIndex:
					case ColumnTypeGrid.Status:
					case ColumnTypeGrid.Network:
						column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
						column.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
						break;

					default:
						column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
						column.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
						break;
				}

				//save the column type
				extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
			}

			//iGrid settings
			extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
			extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
			extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
			extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
			extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
			extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

			//tag
			extGrid.Tag = widths;
		}

		private void RouterEntriesForm_Load(object sender, EventArgs e)
        {

        }
        #endregion Private Methods

        #region Protected Methods

        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#endregion Protected Methods

		#region Private Fields

		/// <summary>
		/// Position of the check image in imageListGrid, the only image it names.
		/// </summary>
		private const int OkImageIndex = 0;
		private const int defaultRowHeight = 19;

		private System.ComponentModel.IContainer components = null;
		private Button buttonClose;
		private ALROREN.Controls.ExtGrid extGrid;
		private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
		private ImageList imageListGrid;

		#endregion Private Fields

		#region Private Methods

		/// <summary>
		/// The image list is created with the components container, so Dispose releases it along
		/// with the container.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RouterEntriesForm));
			buttonClose = new Button();
			extGrid = new ALROREN.Controls.ExtGrid();
			iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			imageListGrid = new ImageList(components);
			iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			((ISupportInitialize)extGrid).BeginInit();
			SuspendLayout();

			// buttonClose
			resources.ApplyResources(buttonClose, "buttonClose");
			buttonClose.DialogResult = DialogResult.OK;
			buttonClose.Name = "buttonClose";
			buttonClose.UseVisualStyleBackColor = true;

			// extGrid
			resources.ApplyResources(extGrid, "extGrid");
			extGrid.DefaultAutoGroupRow.Height = 20;
			extGrid.DefaultCol.CellStyle = iGrid1DefaultCellStyle;
			extGrid.DefaultCol.ColHdrStyle = iGrid1DefaultColHdrStyle;
			extGrid.DefaultRow.Height = ((int)(resources.GetObject("resource.Height")));
			extGrid.DefaultRow.NormalCellHeight = ((int)(resources.GetObject("resource.NormalCellHeight")));
			extGrid.ImageList = imageListGrid;
			extGrid.Name = "extGrid";
			extGrid.RowMode = true;

			// imageListGrid
			imageListGrid.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListGrid.ImageStream")));
			imageListGrid.TransparentColor = Color.Transparent;
			imageListGrid.Images.SetKeyName(0, "Ok_Green_16.png");

			// RouterEntriesForm
			AcceptButton = buttonClose;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(extGrid);
			Controls.Add(buttonClose);
			MinimizeBox = false;
			Name = "RouterEntriesForm";
			ShowIcon = false;
			ShowInTaskbar = false;

			((ISupportInitialize)extGrid).EndInit();
			ResumeLayout(false);
		}

		#endregion Private Methods

		#region Private Enumerations

		/// <summary>
		/// The values are grid column indices and must match the order of ids, widths and headers
		/// in initGrid.
		/// </summary>
		private enum ColumnTypeGrid
        {
            Mac,
            PerformanceIndexPresent,
            PerformanceIndex,
            Status,
            Network
            
        }

		#endregion Private Enumerations
	}
}
