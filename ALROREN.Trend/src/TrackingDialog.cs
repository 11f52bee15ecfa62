/*
 * Shows a tracking table docked at the bottom of a trend control, with one row per tracked curve
 * and columns for a colored marker, object name, description, time, value, unit and optionally
 * status flags. InitTrackingItems rebuilds the rows and fits the form height to them.
 * SetTrackingItemValues only stores the data and starts a 100 ms timer, whose single tick writes
 * time, value and flags into the rows. Each row's Tag holds its position in the data list, so
 * updates still reach the right row after the user sorts by a column. Closing hides the form
 * instead of destroying it.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace ALROREN.Trend
{
	internal class TrackingDialog : System.Windows.Forms.Form, ALROREN.Trend.TrendControl.ITracking
	{
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		internal System.Windows.Forms.ListView listViewTracking;

		/// <summary>
		/// Window message that returns the list view's header handle; used with the local
		/// SendMessage when sizing the form.
		/// </summary>
		const long LVM_FIRST       = 0x1000;
		const long LVM_GETHEADER   = (LVM_FIRST + 31);

		private ALROREN.Trend.TrendControl.TrendCtrl parentTrendControl;
		private Trend parentTrend;

		/// <summary>
		/// Latest data passed to SetTrackingItemValues and read on the next timer tick. Its
		/// non-status-flag entries, counted in order, match the row Tags.
		/// </summary>
		private System.Collections.Generic.List<ALROREN.Trend.TrendControl.TrackingInfo> trackingInfos;
		private bool displayActualMousePosition;
		/// <summary>
		/// Recomputed on every InitTrackingItems from the installed font families.
		/// </summary>
		private bool wingdingsFontExists;

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		private static extern IntPtr SendMessage(IntPtr hwnd, uint wMsg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", EntryPoint = "GetWindowRect")]
		private static extern bool GetWindowRect(HandleRef hwnd, out RECT lpRect);

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// These header instances are replaced in InitializeComponent, so only the designer-created
		/// ones reach the list view.
		/// </summary>
		private System.Windows.Forms.ColumnHeader columnHeader1 = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader columnHeader2 = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader columnHeader3 = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader columnHeader4 = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader columnHeader5 = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader columnHeader6 = new System.Windows.Forms.ColumnHeader();

		/// <summary>
		/// Read in the constructor before initDesign, which removes the Statusflags column when
		/// this is false. Changing it later through the property does not add or remove that
		/// column.
		/// </summary>
		private bool displayStatusFlags = false;

		/// <summary>
		/// One-shot update timer: each tick applies the stored values and stops the timer again.
		/// </summary>
		private System.Windows.Forms.Timer actualizeTrackingValuesTimer = new System.Windows.Forms.Timer();

		/// <summary>
		/// Starts true, becomes false once rows are built, and is set back to true when a column is
		/// clicked on an empty list.
		/// </summary>
		private bool generateListView = true;

		/// <summary>
		/// InitializeComponent must run first so the columns exist, and the status-flag setting
		/// must be read before initDesign decides whether to drop column 6.
		/// </summary>
		public TrackingDialog( Trend parentTrend )
		{
			InitializeComponent();

			this.parentTrend=parentTrend;
			this.parentTrendControl = parentTrend.TrendControl;
			displayStatusFlags = parentTrend.DataConsumptionContainer.ReadShowStatusFlags;

			initDesign();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// imageList1 supplies the per-row state images chosen by TrackingInfo.ImageId. imageList2
		/// is attached to the header in Show for the sort images, index 0 ascending and 1
		/// descending.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrackingDialog));
			this.listViewTracking = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// listViewTracking
			// 
			this.listViewTracking.Alignment = System.Windows.Forms.ListViewAlignment.Default;
			this.listViewTracking.AllowColumnReorder = true;
			this.listViewTracking.AutoArrange = false;
			this.listViewTracking.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewTracking.CausesValidation = false;
			this.listViewTracking.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader4,
				this.columnHeader5,
				this.columnHeader6,
				this.columnHeader7});
			this.listViewTracking.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewTracking.GridLines = true;
			this.listViewTracking.Location = new System.Drawing.Point(0, 0);
			this.listViewTracking.MultiSelect = false;
			this.listViewTracking.Name = "listViewTracking";
			this.listViewTracking.Size = new System.Drawing.Size(538, 303);
			this.listViewTracking.StateImageList = this.imageList1;
			this.listViewTracking.TabIndex = 4;
			this.listViewTracking.UseCompatibleStateImageBehavior = false;
			this.listViewTracking.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = ResourceStrings.ID_TRACK_HEADER_COLOR;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = ResourceStrings.ID_TRACK_HEADER_USERADRESS;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = ResourceStrings.ID_TRACK_HEADER_DESCRIPTION;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = ResourceStrings.ID_TRACK_HEADER_TIME;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = ResourceStrings.ID_TRACK_HEADER_VALUE;
			this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = ResourceStrings.ID_TRACK_HEADER_DIMENSION;
			this.columnHeader6.Width = 80;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Statusflags";
			this.columnHeader7.Width = 92;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "");
			this.imageList1.Images.SetKeyName(8, "asterisk.bmp");
			this.imageList1.Images.SetKeyName(9, "rhomb.bmp");
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList2.Images.SetKeyName(0, "");
			this.imageList2.Images.SetKeyName(1, "");
			// 
			// TrackingDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(538, 303);
			this.Controls.Add(this.listViewTracking);
			this.Name = "TrackingDialog";
			this.Text = "TrackingDialog";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Affects later row building, clearing, timer updates and column widths, but not which
		/// columns exist.
		/// </summary>
		public bool DisplayStatusFlags 
		{
			set
			{
				displayStatusFlags = value;
			}
		}

		public ALROREN.Trend.TrendControl.TrendCtrl ParentTrendControl 
		{
			set 
			{
				parentTrendControl = value;
			}
		}

		public bool GenerateListView 
		{
			get 
			{
				return this.generateListView;
			}
		}

		/// <summary>
		/// TopLevel false lets the form be hosted as a child control docked at the bottom of its
		/// parent.
		/// </summary>
		private void initDesign() 
		{
			this.TopLevel = false;

			this.Text = ResourceStrings.ID_TRACK_HEADER_FORMCAPTION;

			ListViewItemComparer myListViewItemComparer = new ListViewItemComparer();
			this.listViewTracking.ListViewItemSorter = myListViewItemComparer;
			this.listViewTracking.ColumnClick += new ColumnClickEventHandler(this.listViewTracking_ColumnClick);
			this.listViewTracking.FullRowSelect = true;

			this.listViewTracking.ContextMenuStrip = new ContextMenuStrip();
			this.listViewTracking.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip_Opening);

			// Index 6 is the Statusflags column. Without it, rows carry only subitems 0 to 5.
			if (!this.displayStatusFlags) this.listViewTracking.Columns.RemoveAt(6);

			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Move += new System.EventHandler(this.trackdia_Move);
			this.SizeChanged += new System.EventHandler(this.trackdia_SizeChanged);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TrackingDialog_Closing);

			this.Dock = DockStyle.Bottom;

			// Enabled then Stop leaves the timer stopped with its handler attached; only
			// SetTrackingItemValues starts it.
			this.actualizeTrackingValuesTimer.Interval = 100;
			this.actualizeTrackingValuesTimer.Enabled=true;
			this.actualizeTrackingValuesTimer.Tick += new System.EventHandler(this.actualizeTrackingValuesTimer_Tick);
			this.actualizeTrackingValuesTimer.Stop();
		}

		/// <summary>
		/// Reads each header item's format and image through HDM_GETITEM and writes it back with
		/// HDM_SETITEM. The clicked column shows image 0 when the comparer sorts ascending,
		/// otherwise image 1, drawn on the right.
		/// </summary>
		private void listViewSetSortIndicator(int nCol) 
		{
			IntPtr hdr = (IntPtr)ALROREN.Common.NativeMethods.SendMessage(listViewTracking.Handle, ALROREN.Common.NativeMethods.LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);

			// Loop through each column in turn
			ALROREN.Common.NativeMethods.HDITEM hdrItem;
			for( int index = 0; index < listViewTracking.Columns.Count; index++ ) 
			{
				hdrItem = new ALROREN.Common.NativeMethods.HDITEM();
				hdrItem.mask = ALROREN.Common.NativeMethods.HDI_FORMAT | ALROREN.Common.NativeMethods.HDI_IMAGE;
				ALROREN.Common.NativeMethods.SendMessage( hdr, ALROREN.Common.NativeMethods.HDM_GETITEM, (IntPtr)index, ref hdrItem );

				// Add sort icon to clicked column
				if ( index == nCol ) 
				{
					hdrItem.fmt |= ALROREN.Common.NativeMethods.HDF_IMAGE | ALROREN.Common.NativeMethods.HDF_BITMAP_ON_RIGHT;
					hdrItem.iImage = ((ListViewItemComparer)this.listViewTracking.ListViewItemSorter).IsSortedAscending ? 0 : 1;
				}
				else 
				{
					// Remove sort icon from non-clicked columns
					hdrItem.fmt &= ~ALROREN.Common.NativeMethods.HDF_IMAGE;
					hdrItem.mask = ALROREN.Common.NativeMethods.HDI_IMAGE;
				}
				ALROREN.Common.NativeMethods.SendMessage(hdr, ALROREN.Common.NativeMethods.HDM_SETITEM, (IntPtr)index, ref hdrItem);
			}
		}
		
		/// <summary>
		/// Row subitems are laid out as 0 marker, 1 name, 2 description, 3 time, 4 value, 5 unit
		/// and 6 flags, and the other methods index them by these positions. Entries from
		/// status-flag areas get no row.
		/// </summary>
		public void InitTrackingItems(System.Collections.Generic.List<ALROREN.Trend.TrendControl.TrackingInfo> trackinginfos, bool anz) 
		{

			this.generateListView = false;

			this.listViewTracking.Items.Clear();
			wingdingsFontExists = false;
			for (int i=0; i<FontFamily.Families.Length; i++) {
				if (FontFamily.Families[i].Name=="Wingdings") wingdingsFontExists=true;
			}

			int i2 = 0;
			foreach (ALROREN.Trend.TrendControl.TrackingInfo ti in trackinginfos) 
			{
				if (ti.AreaType != ALROREN.Trend.TrendControl.AreaType.StatusFlagsArea) 
				{
					ListViewItem lvi = new ListViewItem();
				
					if (wingdingsFontExists) 
					{
						// Two "n" characters in Wingdings form the marker. Without that font, "--"
						// in Arial is used instead.
						lvi.SubItems[0].Font = new System.Drawing.Font ("Wingdings", 8, FontStyle.Bold);
						lvi.SubItems[0].Text += "n";
						lvi.SubItems[0].Text += "n";
					} 
					else 
					{
						lvi.SubItems[0].Font = new System.Drawing.Font ("Arial", 8, FontStyle.Bold);
						lvi.SubItems[0].Text = "--";
					}

					// The curve color shows only because UseItemStyleForSubItems is set to false
					// once the row is added.
					lvi.SubItems[0].ForeColor = ti.ColorInfo;
					lvi.StateImageIndex = ti.ImageId;

					ListViewItem.ListViewSubItem lvsi;

					lvsi = new ListViewItem.ListViewSubItem ();
					if (ti.ObjectName != null) 
					{
						lvsi.Text = ti.ObjectName;
						lvsi.Tag = ti.ObjectName;
					}
					lvi.SubItems.Add (lvsi);
				
					lvsi = new ListViewItem.ListViewSubItem ();
					if (ti.Description != null)
						lvsi.Text = ti.Description.ToString();
					lvi.SubItems.Add (lvsi);

					// When anz is true, time and value are filled in. "<<nopoint>>" gives NULL in
					// both, a fault (NoFault1 false) gives "***", and an empty YString means Y1 is
					// formatted with the entry's resolution.
					if (anz) 
					{
						ListViewItem.ListViewSubItem lvsi2 = new ListViewItem.ListViewSubItem ();
						lvsi2.Text = ti.X1LocalTime.ToString();

						lvsi = new ListViewItem.ListViewSubItem ();
						if (ti.YString == "<<nopoint>>") 
						{
							lvsi.Text = "NULL";
							lvsi2.Text = "NULL";
						} 
						else
						{
							if (ti.YString != "")
							{
								if (ti.NoFault1)
									lvsi.Text = ti.YString;
								else 
									lvsi.Text = "***";
							}
							else 
							{
								if (ti.NoFault1)
									lvsi.Text = this.parentTrendControl.ResolutionFormat(ti.Y1, ti.Resolution); 
								else 
									lvsi.Text = "***";
							}
						}
						// Time is added before value so they land at indices 3 and 4.
						lvi.SubItems.Add (lvsi2);
						lvi.SubItems.Add (lvsi);
					}
					else 
					{
						lvsi = new ListViewItem.ListViewSubItem ();
						lvsi.Text = "NULL";
						lvi.SubItems.Add (lvsi);

						lvsi = new ListViewItem.ListViewSubItem ();
						lvsi.Text = "NULL";
						lvi.SubItems.Add (lvsi);
					}
				
					lvsi = new ListViewItem.ListViewSubItem ();
					lvsi.Text = ti.Unit;
					lvi.SubItems.Add (lvsi);

					if (ti.AreaType == ALROREN.Trend.TrendControl.AreaType.BinaryArea) lvi.SubItems[0].Text += "\0";


					if (this.displayStatusFlags) 
					{
						lvsi = new ListViewItem.ListViewSubItem ();	
						lvsi.Text = "";
						if (ti.StatusFlags1 != null)
							lvsi.Text = ALROREN.Database.OdbObject.GetStatusFlagsText((BACnet.Types.BACnetStatusFlags) ti.StatusFlags1.FlagValueInt);

						lvi.SubItems.Add (lvsi);
					}


					this.listViewTracking.Items.Add (lvi);
					this.listViewTracking.Items[this.listViewTracking.Items.Count-1].UseItemStyleForSubItems = false;
					// i2 counts only rows that were added, which is the same count the timer tick
					// uses for j.
					this.listViewTracking.Items[this.listViewTracking.Items.Count-1].Tag = i2;

					i2++;
				}
			}

			//adjust trackingform height for all items               
			int height = SystemInformation.MinimumWindowSize.Height;                
			// Height is the minimum window height plus the scroll bar height, plus the header
			// height (or the scroll bar height again if GetWindowRect fails), plus every row's
			// height. For example, a 24 px header and three 17 px rows add 24 + 51 on top of that
			// base.
			height += SystemInformation.HorizontalScrollBarHeight;                       
			int heightOfs = SystemInformation.HorizontalScrollBarHeight;                        
		  
			RECT boundsOfHeader = new RECT();                        
			IntPtr boundsOfHeaderPtr = SendMessage(this.listViewTracking.Handle, (uint)LVM_GETHEADER, (IntPtr)0, (IntPtr)0);                        
			if (GetWindowRect(new HandleRef(null, boundsOfHeaderPtr), out boundsOfHeader)) 
			{                                
				heightOfs = boundsOfHeader.Bottom - boundsOfHeader.Top;                        
			}                        
			height += heightOfs;                        
			int newHeight = height;                        
			for (int i=0; i < this.listViewTracking.Items.Count; i++) 
			{                                
				newHeight += this.listViewTracking.Items[i].Bounds.Height;                        
			}   
		 
			this.Height=newHeight;                
		}

		/// <summary>
		/// Calls closer together than 100 ms collapse into one update that uses the most recent
		/// list.
		/// </summary>
		public void SetTrackingItemValues (System.Collections.Generic.List<ALROREN.Trend.TrendControl.TrackingInfo> Trackinginfos, bool Anz) 
		{
			this.trackingInfos = Trackinginfos;
			this.displayActualMousePosition = Anz;

			this.actualizeTrackingValuesTimer.Start();
			
		}

		/// <summary>
		/// Empties time, value and flags in every row, relying on the fixed subitem layout from
		/// InitTrackingItems.
		/// </summary>
		public void ClearTrackingValues () 
		{
			for (int i=0; i<this.listViewTracking.Items.Count; i++) 
			{
				this.listViewTracking.Items[i].SubItems[3] = new ListViewItem.ListViewSubItem (this.listViewTracking.Items[i], "");
				this.listViewTracking.Items[i].SubItems[4] = new ListViewItem.ListViewSubItem (this.listViewTracking.Items[i], "");
				if (this.displayStatusFlags)
					this.listViewTracking.Items[i].SubItems[6] = new ListViewItem.ListViewSubItem (this.listViewTracking.Items[i], "");
			}
		}

		/// <summary>
		/// Returns name, description, time, value and unit for a row index in the current display
		/// order, so the result changes after sorting.
		/// </summary>
		public string[] GetListViewItemInfo(int rowNumber) 
		{
			string[] result = {this.listViewTracking.Items[rowNumber].SubItems[1].Text, this.listViewTracking.Items[rowNumber].SubItems[2].Text, this.listViewTracking.Items[rowNumber].SubItems[3].Text, this.listViewTracking.Items[rowNumber].SubItems[4].Text, this.listViewTracking.Items[rowNumber].SubItems[5].Text};
			return result;
		}

		public int GetListViewItemsCount() 
		{
			return this.listViewTracking.Items.Count;
		}

		/// <summary>
		/// Hides Form.Show, so it runs only when called through a TrackingDialog reference. It
		/// replays a mouse move at the cursor position, then clears the values.
		/// </summary>
		public new void Show() 
		{
			base.Show();
			parentTrendControl.trendCtrl_MouseMove (null, new MouseEventArgs (MouseButtons.None, 0, Cursor.Position.X, Cursor.Position.Y, 0));
			ClearTrackingValues();

			
			// Widths sum to 98% of the form in both layouts. For example, a 500 px width gives 50,
			// 100, 125, 75, 50 and 90 without flags.
			this.columnHeader1.Width = (int) (this.Width * 0.1);
			this.columnHeader2.Width = (int) (this.Width * 0.2);
			this.columnHeader3.Width = (int) (this.Width * 0.25);
			this.columnHeader4.Width = (int) (this.Width * 0.15);
			this.columnHeader5.Width = (int) (this.Width * 0.1);
			if (displayStatusFlags) 
			{
				this.columnHeader6.Width = (int) (this.Width * 0.08);
				this.columnHeader7.Width = (int) (this.Width * 0.1);
			} 
			else 
			{
				this.columnHeader6.Width = (int) (this.Width * 0.18);
			}

			IntPtr hdr = (IntPtr)ALROREN.Common.NativeMethods.SendMessage(listViewTracking.Handle, ALROREN.Common.NativeMethods.LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
			// Gives the header imageList2 so that the image indices set by
			// listViewSetSortIndicator resolve.
			ALROREN.Common.NativeMethods.SendMessage(hdr, ALROREN.Common.NativeMethods.HDM_SETIMAGELIST, IntPtr.Zero, imageList2.Handle);
			
		}

		private void ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e) 
		{
			// The menu opens only when exactly one row is selected.
			if (this.listViewTracking.SelectedItems.Count != 1) e.Cancel = true;
		}

		/// <summary>
		/// j counts only non-status-flag entries, mirroring i2, and each value is written to the
		/// row whose Tag equals j, wherever sorting has moved it.
		/// </summary>
		private void actualizeTrackingValuesTimer_Tick(object sender, System.EventArgs e) 
		{
			int j=0;
			foreach (ALROREN.Trend.TrendControl.TrackingInfo ti in trackingInfos) 
			{
				if (ti.AreaType == ALROREN.Trend.TrendControl.AreaType.StatusFlagsArea) continue;
				ListViewItem.ListViewSubItem lvsi1 = new ListViewItem.ListViewSubItem ();
				ListViewItem.ListViewSubItem lvsi2 = new ListViewItem.ListViewSubItem ();
				ListViewItem.ListViewSubItem lvsi3 = new ListViewItem.ListViewSubItem ();
				if (this.displayActualMousePosition) 
				{
					// A time equal to the local minimum DateTime sets all three subitems to null,
					// which leaves that row's current values untouched.
					if (ti.X1LocalTime != DateTime.MinValue.ToLocalTime()) 
					{
						lvsi1.Text = ti.X1LocalTime.ToString();

						if (ti.YString != "") 
						{
							if (ti.NoFault1)
								lvsi2.Text = ti.YString;
							else 
								lvsi2.Text = "***";
						}
						else 
						{
							if (ti.NoFault1)
								lvsi2.Text = this.parentTrendControl.ResolutionFormat(ti.Y1, ti.Resolution); 
							else 
								lvsi2.Text = "***";
						}

						if (ti.StatusFlags1 != null)
							lvsi3.Text = ALROREN.Database.OdbObject.GetStatusFlagsText((BACnet.Types.BACnetStatusFlags) ti.StatusFlags1.FlagValueInt);

						// "<<nopoint>>" overrides the time, value and flags already set with NULL.
						if (ti.YString == "<<nopoint>>") 
						{
							lvsi1.Text = "NULL";
							lvsi2.Text = "NULL";
							lvsi3.Text = "NULL";
						}
					}
					else 
					{
						lvsi1 = null;
						lvsi2 = null;
						lvsi3 = null;
					}
				} 
				else 
				{
					lvsi1.Text = "NULL";
					lvsi2.Text = "NULL";
					lvsi3.Text = "NULL";
				}
				
				for (int i=0; i<this.listViewTracking.Items.Count; i++) 
				{
					if ((int)this.listViewTracking.Items[i].Tag == j)
					{
						if (lvsi1 != null) this.listViewTracking.Items[i].SubItems[3] = lvsi1;
						if (lvsi2 != null) this.listViewTracking.Items[i].SubItems[4] = lvsi2;
						if (this.displayStatusFlags && lvsi3!=null) this.listViewTracking.Items[i].SubItems[6] = lvsi3;
					}
				}
				j++;
			}
			// Stopping here makes each Start produce exactly one update.
			actualizeTrackingValuesTimer.Stop();

		}

		private void listViewTracking_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e) 
		{
			if (this.listViewTracking.Items.Count > 0) 
			{
				// Clicking the sorted column flips the direction. Clicking another column switches
				// to it and keeps the current direction.
				if (((ListViewItemComparer)this.listViewTracking.ListViewItemSorter).SortedColumn == e.Column) 
				{
					((ListViewItemComparer)this.listViewTracking.ListViewItemSorter).IsSortedAscending = ! ((ListViewItemComparer)this.listViewTracking.ListViewItemSorter).IsSortedAscending;
				} 
				else 
					((ListViewItemComparer)this.listViewTracking.ListViewItemSorter).SortedColumn = e.Column;

				this.listViewSetSortIndicator(e.Column);

				this.listViewTracking.Sort();
				this.listViewTracking.Refresh();
			} 
			else 
			{
				this.generateListView = true;
			}
		}

		/// <summary>
		/// Stop followed by Start restarts the parent's refresh countdown, so repeated moves delay
		/// the refresh until they pause.
		/// </summary>
		private void trackdia_Move(object sender, System.EventArgs e) 
		{
			this.parentTrendControl.timerRefreshControl.Stop();
			this.parentTrendControl.timerRefreshControl.Start();
		}

		private void trackdia_SizeChanged(object sender, System.EventArgs e) 
		{
			// While docked, a size change alters the parent's layout, so the parent recomputes its
			// size.
			if (this.Dock != DockStyle.None)
			{
				this.parentTrendControl.CreateSize();
			}
			this.parentTrendControl.timerRefreshControl.Stop();
			this.parentTrendControl.timerRefreshControl.Start();
		}

		/// <summary>
		/// Cancelling the close keeps this instance for reuse. The parent is told tracking is off,
		/// and the form is only hidden.
		/// </summary>
		private void TrackingDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e) 
		{
			this.parentTrendControl.Tracking=false;
			e.Cancel = true;
			this.Visible = false;
		}



		#region ITracking Members

		/// <summary>
		/// These explicit ITracking members forward to the form's own BringToFront, Visible and
		/// Height.
		/// </summary>
		void ALROREN.Trend.TrendControl.ITracking.BringToFront() => BringToFront();
		bool ALROREN.Trend.TrendControl.ITracking.Visible { get => Visible; set => Visible = value; }
		int ALROREN.Trend.TrendControl.ITracking.Height { get => Height; set => Height = value; }

        #endregion
    }
}
