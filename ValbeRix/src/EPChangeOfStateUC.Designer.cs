namespace ValbeRix
{
	partial class EPChangeOfStateUC
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxTimeDelay = new System.Windows.Forms.GroupBox();
			this.numericUpDownTimeDelay = new System.Windows.Forms.NumericUpDown();
			this.groupBoxListOfValues = new System.Windows.Forms.GroupBox();
			this.listBoxValues = new System.Windows.Forms.ListBox();
			this.buttonDeleteValue = new System.Windows.Forms.Button();
			this.buttonAddValue = new System.Windows.Forms.Button();
			this.listBoxAvailableValues = new System.Windows.Forms.ListBox();
			this.toolTip = new System.Windows.Forms.ToolTip( this.components );
			System.Windows.Forms.GroupBox groupBoxChangeOfState = new System.Windows.Forms.GroupBox();
			System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
			groupBoxChangeOfState.SuspendLayout();
			this.groupBoxTimeDelay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).BeginInit();
			this.groupBoxListOfValues.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxChangeOfState
			// 
			groupBoxChangeOfState.Controls.Add( this.groupBoxTimeDelay );
			groupBoxChangeOfState.Controls.Add( this.groupBoxListOfValues );
			groupBoxChangeOfState.Location = new System.Drawing.Point( 0, 0 );
			groupBoxChangeOfState.Name = "groupBoxChangeOfState";
			groupBoxChangeOfState.Size = new System.Drawing.Size( 421, 212 );
			groupBoxChangeOfState.TabIndex = 12;
			groupBoxChangeOfState.TabStop = false;
			groupBoxChangeOfState.Text = "Change_Of_State";
			// 
			// groupBoxTimeDelay
			// 
			this.groupBoxTimeDelay.Controls.Add( this.numericUpDownTimeDelay );
			this.groupBoxTimeDelay.Enabled = false;
			this.groupBoxTimeDelay.Location = new System.Drawing.Point( 6, 19 );
			this.groupBoxTimeDelay.Name = "groupBoxTimeDelay";
			this.groupBoxTimeDelay.Size = new System.Drawing.Size( 200, 50 );
			this.groupBoxTimeDelay.TabIndex = 5;
			this.groupBoxTimeDelay.TabStop = false;
			this.groupBoxTimeDelay.Text = "Time-Delay";
			// 
			// numericUpDownTimeDelay
			// 
			this.numericUpDownTimeDelay.Location = new System.Drawing.Point( 7, 20 );
			this.numericUpDownTimeDelay.Maximum = new decimal( new int[] {
            -1,
            0,
            0,
            0} );
			this.numericUpDownTimeDelay.Name = "numericUpDownTimeDelay";
			this.numericUpDownTimeDelay.Size = new System.Drawing.Size( 153, 20 );
			this.numericUpDownTimeDelay.TabIndex = 0;
			this.numericUpDownTimeDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBoxListOfValues
			// 
			this.groupBoxListOfValues.Controls.Add( label2 );
			this.groupBoxListOfValues.Controls.Add( this.listBoxValues );
			this.groupBoxListOfValues.Controls.Add( label1 );
			this.groupBoxListOfValues.Controls.Add( this.buttonDeleteValue );
			this.groupBoxListOfValues.Controls.Add( this.buttonAddValue );
			this.groupBoxListOfValues.Controls.Add( this.listBoxAvailableValues );
			this.groupBoxListOfValues.Enabled = false;
			this.groupBoxListOfValues.Location = new System.Drawing.Point( 7, 75 );
			this.groupBoxListOfValues.Name = "groupBoxListOfValues";
			this.groupBoxListOfValues.Size = new System.Drawing.Size( 408, 129 );
			this.groupBoxListOfValues.TabIndex = 7;
			this.groupBoxListOfValues.TabStop = false;
			this.groupBoxListOfValues.Text = "List_Of_Values";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point( 201, 23 );
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size( 63, 13 );
			label2.TabIndex = 15;
			label2.Text = "zugeordnet:";
			// 
			// listBoxValues
			// 
			this.listBoxValues.FormattingEnabled = true;
			this.listBoxValues.HorizontalScrollbar = true;
			this.listBoxValues.IntegralHeight = false;
			this.listBoxValues.Location = new System.Drawing.Point( 204, 39 );
			this.listBoxValues.Name = "listBoxValues";
			this.listBoxValues.Size = new System.Drawing.Size( 153, 81 );
			this.listBoxValues.TabIndex = 14;
			this.listBoxValues.SelectedIndexChanged += new System.EventHandler( this.listBoxValues_SelectedIndexChanged );
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point( 3, 23 );
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size( 55, 13 );
			label1.TabIndex = 13;
			label1.Text = "verfügbar:";
			// 
			// buttonDeleteValue
			// 
			this.buttonDeleteValue.Location = new System.Drawing.Point( 165, 79 );
			this.buttonDeleteValue.Name = "buttonDeleteValue";
			this.buttonDeleteValue.Size = new System.Drawing.Size( 33, 23 );
			this.buttonDeleteValue.TabIndex = 4;
			this.buttonDeleteValue.Text = "<<";
			this.buttonDeleteValue.UseVisualStyleBackColor = true;
			this.buttonDeleteValue.Click += new System.EventHandler( this.buttonDeleteValue_Click );
			// 
			// buttonAddValue
			// 
			this.buttonAddValue.Location = new System.Drawing.Point( 165, 50 );
			this.buttonAddValue.Name = "buttonAddValue";
			this.buttonAddValue.Size = new System.Drawing.Size( 33, 23 );
			this.buttonAddValue.TabIndex = 2;
			this.buttonAddValue.Text = ">>";
			this.buttonAddValue.UseVisualStyleBackColor = true;
			this.buttonAddValue.Click += new System.EventHandler( this.buttonAddValue_Click );
			// 
			// listBoxAvailableValues
			// 
			this.listBoxAvailableValues.FormattingEnabled = true;
			this.listBoxAvailableValues.HorizontalScrollbar = true;
			this.listBoxAvailableValues.IntegralHeight = false;
			this.listBoxAvailableValues.Location = new System.Drawing.Point( 6, 39 );
			this.listBoxAvailableValues.Name = "listBoxAvailableValues";
			this.listBoxAvailableValues.Size = new System.Drawing.Size( 153, 81 );
			this.listBoxAvailableValues.TabIndex = 1;
			this.listBoxAvailableValues.SelectedIndexChanged += new System.EventHandler( this.listBoxAvailableValues_SelectedIndexChanged );
			// 
			// EPChangeOfStateUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( groupBoxChangeOfState );
			this.Margin = new System.Windows.Forms.Padding( 0 );
			this.Name = "EPChangeOfStateUC";
			this.Size = new System.Drawing.Size( 429, 223 );
			groupBoxChangeOfState.ResumeLayout( false );
			this.groupBoxTimeDelay.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).EndInit();
			this.groupBoxListOfValues.ResumeLayout( false );
			this.groupBoxListOfValues.PerformLayout();
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.GroupBox groupBoxTimeDelay;
		private System.Windows.Forms.NumericUpDown numericUpDownTimeDelay;
		private System.Windows.Forms.GroupBox groupBoxListOfValues;
		private System.Windows.Forms.ListBox listBoxValues;
		private System.Windows.Forms.Button buttonDeleteValue;
		private System.Windows.Forms.Button buttonAddValue;
		private System.Windows.Forms.ListBox listBoxAvailableValues;
	}
}
