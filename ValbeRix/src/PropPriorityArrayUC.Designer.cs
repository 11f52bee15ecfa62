using ALROREN.Controls;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    partial class PropPriorityArrayUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.extGrid = new ExtGrid();
            this.imageListCmdPrio = new ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // extGrid
            // 
            this.extGrid.Dock = DockStyle.Fill;
            this.extGrid.ImageList = this.imageListCmdPrio;
            this.extGrid.Location = new System.Drawing.Point(0, 0);
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            this.extGrid.SingleClickEdit = true;
            this.extGrid.Size = new System.Drawing.Size(585, 315);
            this.extGrid.TabIndex = 4;
            this.extGrid.RequestEdit += new iGRequestEditEventHandler(this.extGrid_RequestEdit);
            this.extGrid.CellEllipsisButtonClick += new iGEllipsisButtonClickEventHandler(this.extGrid_CellEllipsisButtonClick);
            // 
            // imageListCmdPrio
            // 
            this.imageListCmdPrio.ColorDepth = ColorDepth.Depth32Bit;
            this.imageListCmdPrio.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListCmdPrio.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // PropPriorityArrayUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extGrid);
            this.Name = "PropPriorityArrayUC";
            this.Size = new System.Drawing.Size(585, 315);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ImageList imageListCmdPrio;
        private ExtGrid extGrid;

    }
}
