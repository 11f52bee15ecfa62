namespace ValbeRix
{
   partial class CmdServiceTimeSyncUC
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
         if (disposing && (components != null))
         {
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CmdServiceTimeSyncUC));
         this.btnDownload = new System.Windows.Forms.Button();
         this.cbUTC = new System.Windows.Forms.CheckBox();
         this.dtpDate = new System.Windows.Forms.DateTimePicker();
         this.dtpTime = new System.Windows.Forms.DateTimePicker();
         this.rbSystemTime = new System.Windows.Forms.RadioButton();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.rbThisTime = new System.Windows.Forms.RadioButton();
         this.toolTip = new System.Windows.Forms.ToolTip(this.components);
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // btnDownload
         // 
         resources.ApplyResources(this.btnDownload, "btnDownload");
         this.btnDownload.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
         this.btnDownload.Name = "btnDownload";
         this.btnDownload.UseVisualStyleBackColor = true;
         this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
         // 
         // cbUTC
         // 
         resources.ApplyResources(this.cbUTC, "cbUTC");
         this.cbUTC.Name = "cbUTC";
         this.cbUTC.UseVisualStyleBackColor = true;
         // 
         // dtpDate
         // 
         resources.ApplyResources(this.dtpDate, "dtpDate");
         this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
         this.dtpDate.Name = "dtpDate";
         // 
         // dtpTime
         // 
         resources.ApplyResources(this.dtpTime, "dtpTime");
         this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
         this.dtpTime.Name = "dtpTime";
         this.dtpTime.ShowUpDown = true;
         // 
         // rbSystemTime
         // 
         resources.ApplyResources(this.rbSystemTime, "rbSystemTime");
         this.rbSystemTime.Checked = true;
         this.rbSystemTime.Name = "rbSystemTime";
         this.rbSystemTime.TabStop = true;
         this.rbSystemTime.UseVisualStyleBackColor = true;
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.rbThisTime);
         this.groupBox1.Controls.Add(this.rbSystemTime);
         this.groupBox1.Controls.Add(this.dtpTime);
         this.groupBox1.Controls.Add(this.dtpDate);
         resources.ApplyResources(this.groupBox1, "groupBox1");
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.TabStop = false;
         // 
         // rbThisTime
         // 
         resources.ApplyResources(this.rbThisTime, "rbThisTime");
         this.rbThisTime.Name = "rbThisTime";
         this.rbThisTime.UseVisualStyleBackColor = true;
         this.rbThisTime.CheckedChanged += new System.EventHandler(this.rbThisTime_CheckedChanged);
         // 
         // CmdServiceTimeSyncUC
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.cbUTC);
         this.Controls.Add(this.btnDownload);
         this.Name = "CmdServiceTimeSyncUC";
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.Button btnDownload;
      private System.Windows.Forms.CheckBox cbUTC;
      private System.Windows.Forms.DateTimePicker dtpDate;
      private System.Windows.Forms.DateTimePicker dtpTime;
      private System.Windows.Forms.RadioButton rbSystemTime;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.RadioButton rbThisTime;
      private System.Windows.Forms.ToolTip toolTip;
   }
}
