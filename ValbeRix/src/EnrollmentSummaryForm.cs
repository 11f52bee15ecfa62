/*
 * Shows a device's enrollment summaries in a six-column read-only grid, resolving object and
 * notification-class identifiers to names through the device's object list. The owner supplies the
 * summaries at construction or later through UpdateEnrollmentSummaryData, and each supply rebuilds
 * the grid. The refresh button raises UpdateEnrollmentSummary for the owner to handle. Window
 * bounds and column layout are restored from project settings on load and saved back on close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using ALROREN.Controls;
using ALROREN.Common;
using TenTec.Windows.iGridLib;
using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.ServiceInfo;
using BACnet.ServiceModel;

namespace ValbeRix
{
	internal partial class EnrollmentSummaryForm : Form
	{
		public event EventHandler UpdateEnrollmentSummary;

		/// <summary>
		/// Column order of the grid; the numeric values are the column indexes used when building
		/// and filling rows.
		/// </summary>
		enum ColumnTypeGrid
		{
			ObjName = 0,
			Descr,
			EventType,
			EventState,
			Priority,
			NotificationClass
		}

		readonly MainForm mainForm;
		readonly BACnetDevice bacnetDevice;
		LannonexEnrollmentSummary[] summaries;
		
		#region Constructor and initialization
		public EnrollmentSummaryForm(BACnetDevice bacnetDevice, LannonexEnrollmentSummary[] summaries, MainForm mainForm)
		{
			this.bacnetDevice = bacnetDevice;
			this.summaries = summaries;
			this.mainForm = mainForm;

			InitializeComponent();
			initControls();
		}

		private void initControls()
		{
			this.Text = String.Format("{0} - [{1}]", this.Text, bacnetDevice.DeviceName);
			initGrid();
		}

		private void initGrid()
		{
			// Grid
			string s1 = mainForm.GetBACnetPropertyText(BACnetPropertyID.ObjectName, null) + ",";
			string s2 = mainForm.GetBACnetPropertyText(BACnetPropertyID.Description, null) + ",";
			string s3 = mainForm.GetBACnetPropertyText(BACnetPropertyID.EventType, null) + ",";
			string s4 = mainForm.GetBACnetPropertyText(BACnetPropertyID.EventState, null) + ",";
			string s5 = mainForm.GetBACnetPropertyText(BACnetPropertyID.Priority, null) + ",";
			string s6 = mainForm.GetBACnetPropertyText(BACnetPropertyID.NotificationClass, null);
			// The six texts are joined with commas and split back into one header per column, in
			// ColumnTypeGrid order.
			string[] headerTexts = (s1 + s2 + s3 + s4 + s5 + s6).Split(',');
			int[] widths = { 250, 250, 150, 100, 80, 280 };
			string[] names = { "ObjName", "Descr", "EventType", "EventState", "Priority", "NotificationClass" };

			ExtGrid gd = this.extGrid;
			gd.RowMode = true;
			gd.GridLines.ExtendMode = iGGridLinesMode.Both;

			gd.Cols.Clear();
			gd.DefaultRow.Height = 19;

			for (int i = 0; i < names.Length; i++)
			{
				iGCol col = gd.Cols.Add(names[i], headerTexts[i], widths[i]);
				col.SortType = iGSortType.Default;
				col.MinWidth = 30;

				// Event type, event state and priority are centred; name, description and
				// notification class are left aligned.
				switch ((ColumnTypeGrid)i)
				{
					case ColumnTypeGrid.Priority:
					case ColumnTypeGrid.EventType:
					case ColumnTypeGrid.EventState:
						col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
						col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
						break;
					default:
						col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
						col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
						break;
				}
				// Each column is tagged with its ColumnTypeGrid value.
				gd.Cols[i].Tag = (ColumnTypeGrid)i;
			}

			gd.GridLines.Horizontal.Color = SystemColors.ControlLight;
			gd.GridLines.Vertical.Color = SystemColors.ControlLight;
			gd.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
			gd.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
			gd.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
			gd.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

			gd.Tag = widths;

			// Rows sort by object name by default; refreshGrid re-sorts after every reload.
			gd.SortObject.Add("ObjName");
			gd.Sort();
		}

		/// <summary>
		/// Replaces the shown summaries and rebuilds the grid from them.
		/// </summary>
		public void UpdateEnrollmentSummaryData(LannonexEnrollmentSummary[] summaries)
		{
			this.summaries = summaries;
			this.refreshGrid();
		}

		protected override void OnLoad(EventArgs e)
		{
			// base.OnLoad raises Load, so saved bounds and column layout are applied before the
			// rows are filled.
			base.OnLoad(e);
			this.refreshGrid();
		}
		#endregion

		#region Private methods
		private void refreshGrid()
		{
			this.extGrid.BeginUpdate();
			this.extGrid.Rows.Clear();

			// Each summary becomes one read-only row whose Tag holds the summary.
			foreach (var summary in this.summaries)
			{
				iGRow row = this.extGrid.Rows.Add();
				row.Tag = summary;

				BACnetObject bo = null;
				var o = new BACnetProcessObject(summary.ObjectID);

				// The summary's object identifier is looked up in the device's object list. When
				// it is found, its name and description fill the first two columns; otherwise the
				// formatted identifier is shown with an empty description.
				int idx = this.bacnetDevice.BACnetObjectList.BinarySearch(o);

				if (idx >= 0)
				{
					bo = this.bacnetDevice.BACnetObjectList[idx];
				}

				row.Cells[0].ValueType = typeof(string);
				row.Cells[0].ReadOnly = iGBool.True;
				row.Cells[1].ValueType = typeof(string);
				row.Cells[1].ReadOnly = iGBool.True;

				if (idx >= 0)
				{
					row.Cells[0].Value = bo.ObjName;
					row.Cells[1].Value = bo.Descr;
				}
				else
				{
					row.Cells[0].Value = summary.ObjectID.FormatDisplayString();
					row.Cells[1].Value = String.Empty;
				}

				row.Cells[2].ValueType = typeof(string);
				row.Cells[2].ReadOnly = iGBool.True;
				row.Cells[2].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventType), (int)summary.EventType);

				row.Cells[3].ValueType = typeof(string);
				row.Cells[3].ReadOnly = iGBool.True;
				row.Cells[3].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventState), (int)summary.EventState);

				// Priority is stored as uint so the column sorts numerically.
				row.Cells[4].ValueType = typeof(uint);
				row.Cells[4].ReadOnly = iGBool.True;
				row.Cells[4].Value = summary.Priority;

				row.Cells[5].ValueType = typeof(string);
				row.Cells[5].ReadOnly = iGBool.True;

				// Example: a notification class of 5 is looked up as notification-class object 5.
				// If the device list holds it, that object's ToString is shown; otherwise just the
				// number 5 is shown. Without a value the cell stays empty.
				if (summary.NotificationClass.HasValue)
				{
					BACnetProcessObject ncRec = null;
					LannonexObjectIdentifier oidNotify = new LannonexObjectIdentifier(BACnetObjectType.OBJECT_NOTIFICATION_CLASS, (int)summary.NotificationClass.Value);
					o = new BACnetProcessObject(oidNotify);

					idx = this.bacnetDevice.BACnetObjectList.BinarySearch(o);

					if (idx >= 0)
					{
						ncRec = (BACnetProcessObject)this.bacnetDevice.BACnetObjectList[idx];
					}

					if (ncRec != null)
					{
						row.Cells[5].Value = ncRec.ToString();
					}
					else
					{
						row.Cells[5].Value = summary.NotificationClass.ToString();
					}
				}
				else
				{
					row.Cells[5].Value = "";
				}
			}
			this.extGrid.Sort();
			this.extGrid.EndUpdate();
		}
		#endregion

		#region Control Events
		private void cbIncludeUnmappedObjects_CheckedChanged(object sender, EventArgs e)
		{
			this.refreshGrid();
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			// Acts only when a handler is attached; the handler runs synchronously, with the
			// button disabled until it returns.
			if (this.UpdateEnrollmentSummary != null)
			{
				this.btnRefresh.Enabled = false;
				this.UpdateEnrollmentSummary(this, new EventArgs());
				this.btnRefresh.Enabled = true;
			}
		}

		private void EnrollmentSummaryForm_Load(object sender, EventArgs e)
		{
			// Saved bounds and column layout are applied only when the project settings hold
			// non-blank strings.
			if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.EnrollmentSummaryFrame))
			{
				FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.EnrollmentSummaryFrame);
			}
			if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.EnrollmentSummaryGridColumns))
			{
				this.extGrid.SetLayout(MainForm.Current.PrjSettings.EnrollmentSummaryGridColumns);
			}
		}

		private void EnrollmentSummaryForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Bounds and column layout are saved on every close, so the next opening restores
			// them.
			MainForm.Current.PrjSettings.EnrollmentSummaryFrame = FormBounds.GetBounds(this);
			MainForm.Current.PrjSettings.EnrollmentSummaryGridColumns = this.extGrid.GetLayout();
		}

		#endregion

	}
}
