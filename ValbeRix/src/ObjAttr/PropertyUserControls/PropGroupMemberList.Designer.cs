namespace ValbeRix.ObjAttr.PropertyUserControls
{
   partial class PropGroupMemberList
   {
      private System.ComponentModel.IContainer components;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.extGrid = new ALROREN.Controls.ExtGrid();
         this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.toolStripMenuItemAddObject = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemDeleteObject = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItemAddProperty = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemDeleteProperty = new System.Windows.Forms.ToolStripMenuItem();
         this.groupBox = new System.Windows.Forms.GroupBox();
         this.buttonWriteListOfGroupMembers = new System.Windows.Forms.Button();
         this.toolTip = new System.Windows.Forms.ToolTip(this.components);
         ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
         this.contextMenuStrip.SuspendLayout();
         this.groupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // extGrid
         // 
         this.extGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right));
         this.extGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.ThemedNoticeArea;
         this.extGrid.ContextMenuStrip = this.contextMenuStrip;
         this.extGrid.Location = new System.Drawing.Point(7, 20);
         this.extGrid.Name = "extGrid";
         this.extGrid.RowMode = true;
         this.extGrid.Size = new System.Drawing.Size(707, 326);
         this.extGrid.TabIndex = 7;
         // 
         // contextMenuStrip
         // 
         this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAddObject,
            this.toolStripMenuItemDeleteObject,
            this.toolStripSeparator1,
            this.toolStripMenuItemAddProperty,
            this.toolStripMenuItemDeleteProperty});
         this.contextMenuStrip.Name = "contextMenuStrip";
         this.contextMenuStrip.Size = new System.Drawing.Size(192, 98);
         this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
         // 
         // toolStripMenuItemAddObject
         // 
         this.toolStripMenuItemAddObject.Name = "toolStripMenuItemAddObject";
         this.toolStripMenuItemAddObject.Size = new System.Drawing.Size(191, 22);
         this.toolStripMenuItemAddObject.Text = "Objekt hinzufügen...";
         this.toolStripMenuItemAddObject.Click += new System.EventHandler(this.toolStripMenuItemAddObject_Click);
         // 
         // toolStripMenuItemDeleteObject
         // 
         this.toolStripMenuItemDeleteObject.Name = "toolStripMenuItemDeleteObject";
         this.toolStripMenuItemDeleteObject.Size = new System.Drawing.Size(191, 22);
         this.toolStripMenuItemDeleteObject.Text = "Objekt löschen";
         this.toolStripMenuItemDeleteObject.Click += new System.EventHandler(this.toolStripMenuItemDeleteObject_Click);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);
         // 
         // toolStripMenuItemAddProperty
         // 
         this.toolStripMenuItemAddProperty.Name = "toolStripMenuItemAddProperty";
         this.toolStripMenuItemAddProperty.Size = new System.Drawing.Size(191, 22);
         this.toolStripMenuItemAddProperty.Text = "Property hinzufügen...";
         this.toolStripMenuItemAddProperty.Click += new System.EventHandler(this.toolStripMenuItemAddProperty_Click);
         // 
         // toolStripMenuItemDeleteProperty
         // 
         this.toolStripMenuItemDeleteProperty.Name = "toolStripMenuItemDeleteProperty";
         this.toolStripMenuItemDeleteProperty.Size = new System.Drawing.Size(191, 22);
         this.toolStripMenuItemDeleteProperty.Text = "Property löschen";
         this.toolStripMenuItemDeleteProperty.Click += new System.EventHandler(this.toolStripMenuItemDeleteProperty_Click);
         // 
         // groupBox
         // 
         this.groupBox.Controls.Add(this.buttonWriteListOfGroupMembers);
         this.groupBox.Controls.Add(this.extGrid);
         this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.groupBox.Enabled = false;
         this.groupBox.Location = new System.Drawing.Point(0, 0);
         this.groupBox.Name = "groupBox";
         this.groupBox.Size = new System.Drawing.Size(754, 352);
         this.groupBox.TabIndex = 8;
         this.groupBox.TabStop = false;
         this.groupBox.Text = "ListOfGroupMembers / PresentValue";
         // 
         // buttonWriteListOfGroupMembers
         // 
         this.buttonWriteListOfGroupMembers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.buttonWriteListOfGroupMembers.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
         this.buttonWriteListOfGroupMembers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.buttonWriteListOfGroupMembers.Location = new System.Drawing.Point(720, 14);
         this.buttonWriteListOfGroupMembers.Name = "buttonWriteListOfGroupMembers";
         this.buttonWriteListOfGroupMembers.Size = new System.Drawing.Size(28, 28);
         this.buttonWriteListOfGroupMembers.TabIndex = 1;
         this.buttonWriteListOfGroupMembers.UseVisualStyleBackColor = true;
         this.buttonWriteListOfGroupMembers.Click += new System.EventHandler(this.buttonWriteListOfGroupMembers_Click);
         // 
         // PropGroupMemberList
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.groupBox);
         this.Name = "PropGroupMemberList";
         this.Size = new System.Drawing.Size(754, 352);
         this.Load += new System.EventHandler(this.PropGroupMemberList_Load);
         ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
         this.contextMenuStrip.ResumeLayout(false);
         this.groupBox.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      private ALROREN.Controls.ExtGrid extGrid;
      private System.Windows.Forms.GroupBox groupBox;
      private System.Windows.Forms.Button buttonWriteListOfGroupMembers;
      private System.Windows.Forms.ToolTip toolTip;
      private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddObject;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteObject;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddProperty;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteProperty;
   }
}
