namespace ValbeRix
{
	partial class ColorDefForm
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

		#region Windows designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorDefForm));
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageGenerally = new System.Windows.Forms.TabPage();
			this.groupBoxGenerallyDatelist = new System.Windows.Forms.GroupBox();
			this.labelGenerallyDatelistColorEffectivePeriod = new System.Windows.Forms.Label();
			this.labelGenerallyDatelistEffectivePeriod = new System.Windows.Forms.Label();
			this.groupBoxGenerallyGrid = new System.Windows.Forms.GroupBox();
			this.labelGenerallyListColorBackColorOddRows = new System.Windows.Forms.Label();
			this.labelGenerallyListBackColorOddRows = new System.Windows.Forms.Label();
			this.tabPageObjectState = new System.Windows.Forms.TabPage();
			this.groupBoxObjectStateMultistate = new System.Windows.Forms.GroupBox();
			this.labelObjectStateMsColorState12 = new System.Windows.Forms.Label();
			this.labelObjectStateMsState10 = new System.Windows.Forms.Label();
			this.labelObjectStateMsState12 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState10 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState11 = new System.Windows.Forms.Label();
			this.labelObjectStateMsState11 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState9 = new System.Windows.Forms.Label();
			this.labelObjectStateMsState7 = new System.Windows.Forms.Label();
			this.labelObjectStateMsState9 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState7 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState8 = new System.Windows.Forms.Label();
			this.labelObjectStateMsState8 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState6 = new System.Windows.Forms.Label();
			this.labelObjectStateMsState4 = new System.Windows.Forms.Label();
			this.labelObjectStateMsState6 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState4 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState5 = new System.Windows.Forms.Label();
			this.labelObjectStateMsState5 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState3 = new System.Windows.Forms.Label();
			this.labelObjectStateMsState1 = new System.Windows.Forms.Label();
			this.labelObjectStateMsState3 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState1 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState2 = new System.Windows.Forms.Label();
			this.labelObjectStateMsState2 = new System.Windows.Forms.Label();
			this.groupBoxObjectStateBinary = new System.Windows.Forms.GroupBox();
			this.labelObjectStateBinaryColorActive = new System.Windows.Forms.Label();
			this.labelObjectStateBinaryActive = new System.Windows.Forms.Label();
			this.labelObjectStateBinaryColorInactive = new System.Windows.Forms.Label();
			this.labelObjectStateBinaryInactive = new System.Windows.Forms.Label();
			this.groupBoxObjectStateSpecial = new System.Windows.Forms.GroupBox();
			this.labelObjectStateSpecialColorUnspecified = new System.Windows.Forms.Label();
			this.labelObjectStateSpecialUnspecified = new System.Windows.Forms.Label();
			this.labelObjectStateSpecialColorNull = new System.Windows.Forms.Label();
			this.labelObjectStateSpecialNull = new System.Windows.Forms.Label();
			this.labelObjectStateSpecialColorDefault = new System.Windows.Forms.Label();
			this.labelObjectStateSpecialDefault = new System.Windows.Forms.Label();
			this.tabPageTrendConfig = new System.Windows.Forms.TabPage();
			this.groupBoxTrendCurveColors = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor9 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor8 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor7 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor5 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor2 = new System.Windows.Forms.Label();
			this.labelTrendCurve1 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor1 = new System.Windows.Forms.Label();
			this.groupBoxTrendExt = new System.Windows.Forms.GroupBox();
			this.checkBoxTrendPrintTrackingData = new System.Windows.Forms.CheckBox();
			this.checkBoxTrendPrintBackground = new System.Windows.Forms.CheckBox();
			this.checkBoxTrendShowWidgets = new System.Windows.Forms.CheckBox();
			this.groupBoxTrendLayout = new System.Windows.Forms.GroupBox();
			this.comboBoxTrendBackgroundMode = new System.Windows.Forms.ComboBox();
			this.labelTrendBackgroundMode = new System.Windows.Forms.Label();
			this.labelTrendGrid = new System.Windows.Forms.Label();
			this.labelTrendGridColor = new System.Windows.Forms.Label();
			this.labelTrendBack2 = new System.Windows.Forms.Label();
			this.labelTrendBackColor2 = new System.Windows.Forms.Label();
			this.labelTrendBack1 = new System.Windows.Forms.Label();
			this.labelTrendBackColor1 = new System.Windows.Forms.Label();
			this.tabControl.SuspendLayout();
			this.tabPageGenerally.SuspendLayout();
			this.groupBoxGenerallyDatelist.SuspendLayout();
			this.groupBoxGenerallyGrid.SuspendLayout();
			this.tabPageObjectState.SuspendLayout();
			this.groupBoxObjectStateMultistate.SuspendLayout();
			this.groupBoxObjectStateBinary.SuspendLayout();
			this.groupBoxObjectStateSpecial.SuspendLayout();
			this.tabPageTrendConfig.SuspendLayout();
			this.groupBoxTrendCurveColors.SuspendLayout();
			this.groupBoxTrendExt.SuspendLayout();
			this.groupBoxTrendLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageGenerally);
			this.tabControl.Controls.Add(this.tabPageObjectState);
			this.tabControl.Controls.Add(this.tabPageTrendConfig);
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			// 
			// tabPageGenerally
			// 
			this.tabPageGenerally.Controls.Add(this.groupBoxGenerallyDatelist);
			this.tabPageGenerally.Controls.Add(this.groupBoxGenerallyGrid);
			resources.ApplyResources(this.tabPageGenerally, "tabPageGenerally");
			this.tabPageGenerally.Name = "tabPageGenerally";
			this.tabPageGenerally.UseVisualStyleBackColor = true;
			// 
			// groupBoxGenerallyDatelist
			// 
			this.groupBoxGenerallyDatelist.Controls.Add(this.labelGenerallyDatelistColorEffectivePeriod);
			this.groupBoxGenerallyDatelist.Controls.Add(this.labelGenerallyDatelistEffectivePeriod);
			resources.ApplyResources(this.groupBoxGenerallyDatelist, "groupBoxGenerallyDatelist");
			this.groupBoxGenerallyDatelist.Name = "groupBoxGenerallyDatelist";
			this.groupBoxGenerallyDatelist.TabStop = false;
			// 
			// labelGenerallyDatelistColorEffectivePeriod
			// 
			this.labelGenerallyDatelistColorEffectivePeriod.BackColor = System.Drawing.Color.Black;
			this.labelGenerallyDatelistColorEffectivePeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelGenerallyDatelistColorEffectivePeriod, "labelGenerallyDatelistColorEffectivePeriod");
			this.labelGenerallyDatelistColorEffectivePeriod.Name = "labelGenerallyDatelistColorEffectivePeriod";
			this.labelGenerallyDatelistColorEffectivePeriod.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelGenerallyDatelistEffectivePeriod
			// 
			resources.ApplyResources(this.labelGenerallyDatelistEffectivePeriod, "labelGenerallyDatelistEffectivePeriod");
			this.labelGenerallyDatelistEffectivePeriod.Name = "labelGenerallyDatelistEffectivePeriod";
			// 
			// groupBoxGenerallyGrid
			// 
			this.groupBoxGenerallyGrid.Controls.Add(this.labelGenerallyListColorBackColorOddRows);
			this.groupBoxGenerallyGrid.Controls.Add(this.labelGenerallyListBackColorOddRows);
			resources.ApplyResources(this.groupBoxGenerallyGrid, "groupBoxGenerallyGrid");
			this.groupBoxGenerallyGrid.Name = "groupBoxGenerallyGrid";
			this.groupBoxGenerallyGrid.TabStop = false;
			// 
			// labelGenerallyListColorBackColorOddRows
			// 
			this.labelGenerallyListColorBackColorOddRows.BackColor = System.Drawing.Color.Black;
			this.labelGenerallyListColorBackColorOddRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelGenerallyListColorBackColorOddRows, "labelGenerallyListColorBackColorOddRows");
			this.labelGenerallyListColorBackColorOddRows.Name = "labelGenerallyListColorBackColorOddRows";
			this.labelGenerallyListColorBackColorOddRows.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelGenerallyListBackColorOddRows
			// 
			resources.ApplyResources(this.labelGenerallyListBackColorOddRows, "labelGenerallyListBackColorOddRows");
			this.labelGenerallyListBackColorOddRows.Name = "labelGenerallyListBackColorOddRows";
			// 
			// tabPageObjectState
			// 
			this.tabPageObjectState.Controls.Add(this.groupBoxObjectStateMultistate);
			this.tabPageObjectState.Controls.Add(this.groupBoxObjectStateBinary);
			this.tabPageObjectState.Controls.Add(this.groupBoxObjectStateSpecial);
			resources.ApplyResources(this.tabPageObjectState, "tabPageObjectState");
			this.tabPageObjectState.Name = "tabPageObjectState";
			this.tabPageObjectState.UseVisualStyleBackColor = true;
			// 
			// groupBoxObjectStateMultistate
			// 
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState12);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsState10);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsState12);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState10);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState11);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsState11);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState9);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsState7);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsState9);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState7);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState8);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsState8);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState6);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsState4);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsState6);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState4);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState5);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsState5);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState3);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsState1);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsState3);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState1);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState2);
			this.groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsState2);
			resources.ApplyResources(this.groupBoxObjectStateMultistate, "groupBoxObjectStateMultistate");
			this.groupBoxObjectStateMultistate.Name = "groupBoxObjectStateMultistate";
			this.groupBoxObjectStateMultistate.TabStop = false;
			// 
			// labelObjectStateMsColorState12
			// 
			this.labelObjectStateMsColorState12.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState12, "labelObjectStateMsColorState12");
			this.labelObjectStateMsColorState12.Name = "labelObjectStateMsColorState12";
			this.labelObjectStateMsColorState12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState10
			// 
			resources.ApplyResources(this.labelObjectStateMsState10, "labelObjectStateMsState10");
			this.labelObjectStateMsState10.Name = "labelObjectStateMsState10";
			// 
			// labelObjectStateMsState12
			// 
			resources.ApplyResources(this.labelObjectStateMsState12, "labelObjectStateMsState12");
			this.labelObjectStateMsState12.Name = "labelObjectStateMsState12";
			// 
			// labelObjectStateMsColorState10
			// 
			this.labelObjectStateMsColorState10.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState10, "labelObjectStateMsColorState10");
			this.labelObjectStateMsColorState10.Name = "labelObjectStateMsColorState10";
			this.labelObjectStateMsColorState10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsColorState11
			// 
			this.labelObjectStateMsColorState11.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState11, "labelObjectStateMsColorState11");
			this.labelObjectStateMsColorState11.Name = "labelObjectStateMsColorState11";
			this.labelObjectStateMsColorState11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState11
			// 
			resources.ApplyResources(this.labelObjectStateMsState11, "labelObjectStateMsState11");
			this.labelObjectStateMsState11.Name = "labelObjectStateMsState11";
			// 
			// labelObjectStateMsColorState9
			// 
			this.labelObjectStateMsColorState9.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState9, "labelObjectStateMsColorState9");
			this.labelObjectStateMsColorState9.Name = "labelObjectStateMsColorState9";
			this.labelObjectStateMsColorState9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState7
			// 
			resources.ApplyResources(this.labelObjectStateMsState7, "labelObjectStateMsState7");
			this.labelObjectStateMsState7.Name = "labelObjectStateMsState7";
			// 
			// labelObjectStateMsState9
			// 
			resources.ApplyResources(this.labelObjectStateMsState9, "labelObjectStateMsState9");
			this.labelObjectStateMsState9.Name = "labelObjectStateMsState9";
			// 
			// labelObjectStateMsColorState7
			// 
			this.labelObjectStateMsColorState7.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState7, "labelObjectStateMsColorState7");
			this.labelObjectStateMsColorState7.Name = "labelObjectStateMsColorState7";
			this.labelObjectStateMsColorState7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsColorState8
			// 
			this.labelObjectStateMsColorState8.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState8, "labelObjectStateMsColorState8");
			this.labelObjectStateMsColorState8.Name = "labelObjectStateMsColorState8";
			this.labelObjectStateMsColorState8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState8
			// 
			resources.ApplyResources(this.labelObjectStateMsState8, "labelObjectStateMsState8");
			this.labelObjectStateMsState8.Name = "labelObjectStateMsState8";
			// 
			// labelObjectStateMsColorState6
			// 
			this.labelObjectStateMsColorState6.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState6, "labelObjectStateMsColorState6");
			this.labelObjectStateMsColorState6.Name = "labelObjectStateMsColorState6";
			this.labelObjectStateMsColorState6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState4
			// 
			resources.ApplyResources(this.labelObjectStateMsState4, "labelObjectStateMsState4");
			this.labelObjectStateMsState4.Name = "labelObjectStateMsState4";
			// 
			// labelObjectStateMsState6
			// 
			resources.ApplyResources(this.labelObjectStateMsState6, "labelObjectStateMsState6");
			this.labelObjectStateMsState6.Name = "labelObjectStateMsState6";
			// 
			// labelObjectStateMsColorState4
			// 
			this.labelObjectStateMsColorState4.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState4, "labelObjectStateMsColorState4");
			this.labelObjectStateMsColorState4.Name = "labelObjectStateMsColorState4";
			this.labelObjectStateMsColorState4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsColorState5
			// 
			this.labelObjectStateMsColorState5.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState5, "labelObjectStateMsColorState5");
			this.labelObjectStateMsColorState5.Name = "labelObjectStateMsColorState5";
			this.labelObjectStateMsColorState5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState5
			// 
			resources.ApplyResources(this.labelObjectStateMsState5, "labelObjectStateMsState5");
			this.labelObjectStateMsState5.Name = "labelObjectStateMsState5";
			// 
			// labelObjectStateMsColorState3
			// 
			this.labelObjectStateMsColorState3.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState3, "labelObjectStateMsColorState3");
			this.labelObjectStateMsColorState3.Name = "labelObjectStateMsColorState3";
			this.labelObjectStateMsColorState3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState1
			// 
			resources.ApplyResources(this.labelObjectStateMsState1, "labelObjectStateMsState1");
			this.labelObjectStateMsState1.Name = "labelObjectStateMsState1";
			// 
			// labelObjectStateMsState3
			// 
			resources.ApplyResources(this.labelObjectStateMsState3, "labelObjectStateMsState3");
			this.labelObjectStateMsState3.Name = "labelObjectStateMsState3";
			// 
			// labelObjectStateMsColorState1
			// 
			this.labelObjectStateMsColorState1.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState1, "labelObjectStateMsColorState1");
			this.labelObjectStateMsColorState1.Name = "labelObjectStateMsColorState1";
			this.labelObjectStateMsColorState1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsColorState2
			// 
			this.labelObjectStateMsColorState2.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState2, "labelObjectStateMsColorState2");
			this.labelObjectStateMsColorState2.Name = "labelObjectStateMsColorState2";
			this.labelObjectStateMsColorState2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState2
			// 
			resources.ApplyResources(this.labelObjectStateMsState2, "labelObjectStateMsState2");
			this.labelObjectStateMsState2.Name = "labelObjectStateMsState2";
			// 
			// groupBoxObjectStateBinary
			// 
			this.groupBoxObjectStateBinary.Controls.Add(this.labelObjectStateBinaryColorActive);
			this.groupBoxObjectStateBinary.Controls.Add(this.labelObjectStateBinaryActive);
			this.groupBoxObjectStateBinary.Controls.Add(this.labelObjectStateBinaryColorInactive);
			this.groupBoxObjectStateBinary.Controls.Add(this.labelObjectStateBinaryInactive);
			resources.ApplyResources(this.groupBoxObjectStateBinary, "groupBoxObjectStateBinary");
			this.groupBoxObjectStateBinary.Name = "groupBoxObjectStateBinary";
			this.groupBoxObjectStateBinary.TabStop = false;
			// 
			// labelObjectStateBinaryColorActive
			// 
			this.labelObjectStateBinaryColorActive.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateBinaryColorActive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateBinaryColorActive, "labelObjectStateBinaryColorActive");
			this.labelObjectStateBinaryColorActive.Name = "labelObjectStateBinaryColorActive";
			this.labelObjectStateBinaryColorActive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateBinaryActive
			// 
			resources.ApplyResources(this.labelObjectStateBinaryActive, "labelObjectStateBinaryActive");
			this.labelObjectStateBinaryActive.Name = "labelObjectStateBinaryActive";
			// 
			// labelObjectStateBinaryColorInactive
			// 
			this.labelObjectStateBinaryColorInactive.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateBinaryColorInactive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateBinaryColorInactive, "labelObjectStateBinaryColorInactive");
			this.labelObjectStateBinaryColorInactive.Name = "labelObjectStateBinaryColorInactive";
			this.labelObjectStateBinaryColorInactive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateBinaryInactive
			// 
			resources.ApplyResources(this.labelObjectStateBinaryInactive, "labelObjectStateBinaryInactive");
			this.labelObjectStateBinaryInactive.Name = "labelObjectStateBinaryInactive";
			// 
			// groupBoxObjectStateSpecial
			// 
			this.groupBoxObjectStateSpecial.Controls.Add(this.labelObjectStateSpecialColorUnspecified);
			this.groupBoxObjectStateSpecial.Controls.Add(this.labelObjectStateSpecialUnspecified);
			this.groupBoxObjectStateSpecial.Controls.Add(this.labelObjectStateSpecialColorNull);
			this.groupBoxObjectStateSpecial.Controls.Add(this.labelObjectStateSpecialNull);
			this.groupBoxObjectStateSpecial.Controls.Add(this.labelObjectStateSpecialColorDefault);
			this.groupBoxObjectStateSpecial.Controls.Add(this.labelObjectStateSpecialDefault);
			resources.ApplyResources(this.groupBoxObjectStateSpecial, "groupBoxObjectStateSpecial");
			this.groupBoxObjectStateSpecial.Name = "groupBoxObjectStateSpecial";
			this.groupBoxObjectStateSpecial.TabStop = false;
			// 
			// labelObjectStateSpecialColorUnspecified
			// 
			this.labelObjectStateSpecialColorUnspecified.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateSpecialColorUnspecified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateSpecialColorUnspecified, "labelObjectStateSpecialColorUnspecified");
			this.labelObjectStateSpecialColorUnspecified.Name = "labelObjectStateSpecialColorUnspecified";
			this.labelObjectStateSpecialColorUnspecified.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateSpecialUnspecified
			// 
			resources.ApplyResources(this.labelObjectStateSpecialUnspecified, "labelObjectStateSpecialUnspecified");
			this.labelObjectStateSpecialUnspecified.Name = "labelObjectStateSpecialUnspecified";
			// 
			// labelObjectStateSpecialColorNull
			// 
			this.labelObjectStateSpecialColorNull.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateSpecialColorNull.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateSpecialColorNull, "labelObjectStateSpecialColorNull");
			this.labelObjectStateSpecialColorNull.Name = "labelObjectStateSpecialColorNull";
			this.labelObjectStateSpecialColorNull.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateSpecialNull
			// 
			resources.ApplyResources(this.labelObjectStateSpecialNull, "labelObjectStateSpecialNull");
			this.labelObjectStateSpecialNull.Name = "labelObjectStateSpecialNull";
			// 
			// labelObjectStateSpecialColorDefault
			// 
			this.labelObjectStateSpecialColorDefault.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateSpecialColorDefault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateSpecialColorDefault, "labelObjectStateSpecialColorDefault");
			this.labelObjectStateSpecialColorDefault.Name = "labelObjectStateSpecialColorDefault";
			this.labelObjectStateSpecialColorDefault.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateSpecialDefault
			// 
			resources.ApplyResources(this.labelObjectStateSpecialDefault, "labelObjectStateSpecialDefault");
			this.labelObjectStateSpecialDefault.Name = "labelObjectStateSpecialDefault";
			// 
			// tabPageTrendConfig
			// 
			this.tabPageTrendConfig.Controls.Add(this.groupBoxTrendCurveColors);
			this.tabPageTrendConfig.Controls.Add(this.groupBoxTrendExt);
			this.tabPageTrendConfig.Controls.Add(this.groupBoxTrendLayout);
			resources.ApplyResources(this.tabPageTrendConfig, "tabPageTrendConfig");
			this.tabPageTrendConfig.Name = "tabPageTrendConfig";
			this.tabPageTrendConfig.UseVisualStyleBackColor = true;
			// 
			// groupBoxTrendCurveColors
			// 
			this.groupBoxTrendCurveColors.Controls.Add(this.label9);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor10);
			this.groupBoxTrendCurveColors.Controls.Add(this.label11);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor9);
			this.groupBoxTrendCurveColors.Controls.Add(this.label13);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor8);
			this.groupBoxTrendCurveColors.Controls.Add(this.label15);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor7);
			this.groupBoxTrendCurveColors.Controls.Add(this.label17);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor6);
			this.groupBoxTrendCurveColors.Controls.Add(this.label7);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor5);
			this.groupBoxTrendCurveColors.Controls.Add(this.label5);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor4);
			this.groupBoxTrendCurveColors.Controls.Add(this.label3);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor3);
			this.groupBoxTrendCurveColors.Controls.Add(this.label1);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor2);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurve1);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor1);
			resources.ApplyResources(this.groupBoxTrendCurveColors, "groupBoxTrendCurveColors");
			this.groupBoxTrendCurveColors.Name = "groupBoxTrendCurveColors";
			this.groupBoxTrendCurveColors.TabStop = false;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// labelTrendCurveColor10
			// 
			this.labelTrendCurveColor10.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor10, "labelTrendCurveColor10");
			this.labelTrendCurveColor10.Name = "labelTrendCurveColor10";
			this.labelTrendCurveColor10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// labelTrendCurveColor9
			// 
			this.labelTrendCurveColor9.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor9, "labelTrendCurveColor9");
			this.labelTrendCurveColor9.Name = "labelTrendCurveColor9";
			this.labelTrendCurveColor9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// labelTrendCurveColor8
			// 
			this.labelTrendCurveColor8.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor8, "labelTrendCurveColor8");
			this.labelTrendCurveColor8.Name = "labelTrendCurveColor8";
			this.labelTrendCurveColor8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// labelTrendCurveColor7
			// 
			this.labelTrendCurveColor7.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor7, "labelTrendCurveColor7");
			this.labelTrendCurveColor7.Name = "labelTrendCurveColor7";
			this.labelTrendCurveColor7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// labelTrendCurveColor6
			// 
			this.labelTrendCurveColor6.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor6, "labelTrendCurveColor6");
			this.labelTrendCurveColor6.Name = "labelTrendCurveColor6";
			this.labelTrendCurveColor6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// labelTrendCurveColor5
			// 
			this.labelTrendCurveColor5.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor5, "labelTrendCurveColor5");
			this.labelTrendCurveColor5.Name = "labelTrendCurveColor5";
			this.labelTrendCurveColor5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// labelTrendCurveColor4
			// 
			this.labelTrendCurveColor4.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor4, "labelTrendCurveColor4");
			this.labelTrendCurveColor4.Name = "labelTrendCurveColor4";
			this.labelTrendCurveColor4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// labelTrendCurveColor3
			// 
			this.labelTrendCurveColor3.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor3, "labelTrendCurveColor3");
			this.labelTrendCurveColor3.Name = "labelTrendCurveColor3";
			this.labelTrendCurveColor3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// labelTrendCurveColor2
			// 
			this.labelTrendCurveColor2.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor2, "labelTrendCurveColor2");
			this.labelTrendCurveColor2.Name = "labelTrendCurveColor2";
			this.labelTrendCurveColor2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelTrendCurve1
			// 
			resources.ApplyResources(this.labelTrendCurve1, "labelTrendCurve1");
			this.labelTrendCurve1.Name = "labelTrendCurve1";
			// 
			// labelTrendCurveColor1
			// 
			this.labelTrendCurveColor1.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor1, "labelTrendCurveColor1");
			this.labelTrendCurveColor1.Name = "labelTrendCurveColor1";
			this.labelTrendCurveColor1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// groupBoxTrendExt
			// 
			this.groupBoxTrendExt.Controls.Add(this.checkBoxTrendPrintTrackingData);
			this.groupBoxTrendExt.Controls.Add(this.checkBoxTrendPrintBackground);
			this.groupBoxTrendExt.Controls.Add(this.checkBoxTrendShowWidgets);
			resources.ApplyResources(this.groupBoxTrendExt, "groupBoxTrendExt");
			this.groupBoxTrendExt.Name = "groupBoxTrendExt";
			this.groupBoxTrendExt.TabStop = false;
			// 
			// checkBoxTrendPrintTrackingData
			// 
			resources.ApplyResources(this.checkBoxTrendPrintTrackingData, "checkBoxTrendPrintTrackingData");
			this.checkBoxTrendPrintTrackingData.Name = "checkBoxTrendPrintTrackingData";
			this.checkBoxTrendPrintTrackingData.UseVisualStyleBackColor = true;
			// 
			// checkBoxTrendPrintBackground
			// 
			resources.ApplyResources(this.checkBoxTrendPrintBackground, "checkBoxTrendPrintBackground");
			this.checkBoxTrendPrintBackground.Name = "checkBoxTrendPrintBackground";
			this.checkBoxTrendPrintBackground.UseVisualStyleBackColor = true;
			// 
			// checkBoxTrendShowWidgets
			// 
			resources.ApplyResources(this.checkBoxTrendShowWidgets, "checkBoxTrendShowWidgets");
			this.checkBoxTrendShowWidgets.Name = "checkBoxTrendShowWidgets";
			this.checkBoxTrendShowWidgets.UseVisualStyleBackColor = true;
			// 
			// groupBoxTrendLayout
			// 
			this.groupBoxTrendLayout.Controls.Add(this.comboBoxTrendBackgroundMode);
			this.groupBoxTrendLayout.Controls.Add(this.labelTrendBackgroundMode);
			this.groupBoxTrendLayout.Controls.Add(this.labelTrendGrid);
			this.groupBoxTrendLayout.Controls.Add(this.labelTrendGridColor);
			this.groupBoxTrendLayout.Controls.Add(this.labelTrendBack2);
			this.groupBoxTrendLayout.Controls.Add(this.labelTrendBackColor2);
			this.groupBoxTrendLayout.Controls.Add(this.labelTrendBack1);
			this.groupBoxTrendLayout.Controls.Add(this.labelTrendBackColor1);
			resources.ApplyResources(this.groupBoxTrendLayout, "groupBoxTrendLayout");
			this.groupBoxTrendLayout.Name = "groupBoxTrendLayout";
			this.groupBoxTrendLayout.TabStop = false;
			// 
			// comboBoxTrendBackgroundMode
			// 
			this.comboBoxTrendBackgroundMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTrendBackgroundMode.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxTrendBackgroundMode, "comboBoxTrendBackgroundMode");
			this.comboBoxTrendBackgroundMode.Name = "comboBoxTrendBackgroundMode";
			// 
			// labelTrendBackgroundMode
			// 
			resources.ApplyResources(this.labelTrendBackgroundMode, "labelTrendBackgroundMode");
			this.labelTrendBackgroundMode.Name = "labelTrendBackgroundMode";
			// 
			// labelTrendGrid
			// 
			resources.ApplyResources(this.labelTrendGrid, "labelTrendGrid");
			this.labelTrendGrid.Name = "labelTrendGrid";
			// 
			// labelTrendGridColor
			// 
			this.labelTrendGridColor.BackColor = System.Drawing.Color.Black;
			this.labelTrendGridColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendGridColor, "labelTrendGridColor");
			this.labelTrendGridColor.Name = "labelTrendGridColor";
			this.labelTrendGridColor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelTrendBack2
			// 
			resources.ApplyResources(this.labelTrendBack2, "labelTrendBack2");
			this.labelTrendBack2.Name = "labelTrendBack2";
			// 
			// labelTrendBackColor2
			// 
			this.labelTrendBackColor2.BackColor = System.Drawing.Color.Black;
			this.labelTrendBackColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendBackColor2, "labelTrendBackColor2");
			this.labelTrendBackColor2.Name = "labelTrendBackColor2";
			this.labelTrendBackColor2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelTrendBack1
			// 
			resources.ApplyResources(this.labelTrendBack1, "labelTrendBack1");
			this.labelTrendBack1.Name = "labelTrendBack1";
			// 
			// labelTrendBackColor1
			// 
			this.labelTrendBackColor1.BackColor = System.Drawing.Color.Black;
			this.labelTrendBackColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendBackColor1, "labelTrendBackColor1");
			this.labelTrendBackColor1.Name = "labelTrendBackColor1";
			this.labelTrendBackColor1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// ColorDefForm
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.buttonOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColorDefForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ColorDefForm_FormClosing);
			this.Load += new System.EventHandler(this.ColorDefForm_Load);
			this.tabControl.ResumeLayout(false);
			this.tabPageGenerally.ResumeLayout(false);
			this.groupBoxGenerallyDatelist.ResumeLayout(false);
			this.groupBoxGenerallyDatelist.PerformLayout();
			this.groupBoxGenerallyGrid.ResumeLayout(false);
			this.groupBoxGenerallyGrid.PerformLayout();
			this.tabPageObjectState.ResumeLayout(false);
			this.groupBoxObjectStateMultistate.ResumeLayout(false);
			this.groupBoxObjectStateMultistate.PerformLayout();
			this.groupBoxObjectStateBinary.ResumeLayout(false);
			this.groupBoxObjectStateBinary.PerformLayout();
			this.groupBoxObjectStateSpecial.ResumeLayout(false);
			this.groupBoxObjectStateSpecial.PerformLayout();
			this.tabPageTrendConfig.ResumeLayout(false);
			this.groupBoxTrendCurveColors.ResumeLayout(false);
			this.groupBoxTrendCurveColors.PerformLayout();
			this.groupBoxTrendExt.ResumeLayout(false);
			this.groupBoxTrendExt.PerformLayout();
			this.groupBoxTrendLayout.ResumeLayout(false);
			this.groupBoxTrendLayout.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageObjectState;
		private System.Windows.Forms.GroupBox groupBoxObjectStateMultistate;
		private System.Windows.Forms.GroupBox groupBoxObjectStateBinary;
		private System.Windows.Forms.GroupBox groupBoxObjectStateSpecial;
		private System.Windows.Forms.Label labelObjectStateSpecialColorDefault;
		private System.Windows.Forms.Label labelObjectStateSpecialDefault;
		private System.Windows.Forms.Label labelObjectStateMsColorState12;
		private System.Windows.Forms.Label labelObjectStateMsState10;
		private System.Windows.Forms.Label labelObjectStateMsState12;
		private System.Windows.Forms.Label labelObjectStateMsColorState10;
		private System.Windows.Forms.Label labelObjectStateMsColorState11;
		private System.Windows.Forms.Label labelObjectStateMsState11;
		private System.Windows.Forms.Label labelObjectStateMsColorState9;
		private System.Windows.Forms.Label labelObjectStateMsState7;
		private System.Windows.Forms.Label labelObjectStateMsState9;
		private System.Windows.Forms.Label labelObjectStateMsColorState7;
		private System.Windows.Forms.Label labelObjectStateMsColorState8;
		private System.Windows.Forms.Label labelObjectStateMsState8;
		private System.Windows.Forms.Label labelObjectStateMsColorState6;
		private System.Windows.Forms.Label labelObjectStateMsState4;
		private System.Windows.Forms.Label labelObjectStateMsState6;
		private System.Windows.Forms.Label labelObjectStateMsColorState4;
		private System.Windows.Forms.Label labelObjectStateMsColorState5;
		private System.Windows.Forms.Label labelObjectStateMsState5;
		private System.Windows.Forms.Label labelObjectStateMsColorState3;
		private System.Windows.Forms.Label labelObjectStateMsState1;
		private System.Windows.Forms.Label labelObjectStateMsState3;
		private System.Windows.Forms.Label labelObjectStateMsColorState1;
		private System.Windows.Forms.Label labelObjectStateMsColorState2;
		private System.Windows.Forms.Label labelObjectStateMsState2;
		private System.Windows.Forms.Label labelObjectStateBinaryColorActive;
		private System.Windows.Forms.Label labelObjectStateBinaryActive;
		private System.Windows.Forms.Label labelObjectStateBinaryColorInactive;
		private System.Windows.Forms.Label labelObjectStateBinaryInactive;
		private System.Windows.Forms.Label labelObjectStateSpecialColorUnspecified;
		private System.Windows.Forms.Label labelObjectStateSpecialUnspecified;
		private System.Windows.Forms.Label labelObjectStateSpecialColorNull;
		private System.Windows.Forms.Label labelObjectStateSpecialNull;
		private System.Windows.Forms.TabPage tabPageGenerally;
		private System.Windows.Forms.GroupBox groupBoxGenerallyDatelist;
		private System.Windows.Forms.GroupBox groupBoxGenerallyGrid;
		private System.Windows.Forms.Label labelGenerallyListColorBackColorOddRows;
		private System.Windows.Forms.Label labelGenerallyListBackColorOddRows;
		private System.Windows.Forms.Label labelGenerallyDatelistColorEffectivePeriod;
		private System.Windows.Forms.Label labelGenerallyDatelistEffectivePeriod;
		private System.Windows.Forms.TabPage tabPageTrendConfig;
		private System.Windows.Forms.GroupBox groupBoxTrendCurveColors;
		private System.Windows.Forms.Label labelTrendCurveColor1;
		private System.Windows.Forms.Label labelTrendCurve1;
		private System.Windows.Forms.GroupBox groupBoxTrendExt;
		private System.Windows.Forms.GroupBox groupBoxTrendLayout;
		private System.Windows.Forms.Label labelTrendBack2;
		private System.Windows.Forms.Label labelTrendBackColor2;
		private System.Windows.Forms.Label labelTrendBack1;
		private System.Windows.Forms.Label labelTrendBackColor1;
		private System.Windows.Forms.CheckBox checkBoxTrendPrintTrackingData;
		private System.Windows.Forms.CheckBox checkBoxTrendPrintBackground;
		private System.Windows.Forms.CheckBox checkBoxTrendShowWidgets;
		private System.Windows.Forms.ComboBox comboBoxTrendBackgroundMode;
		private System.Windows.Forms.Label labelTrendBackgroundMode;
		private System.Windows.Forms.Label labelTrendGrid;
		private System.Windows.Forms.Label labelTrendGridColor;
		private System.Windows.Forms.Label labelTrendCurveColor10;
		private System.Windows.Forms.Label labelTrendCurveColor9;
		private System.Windows.Forms.Label labelTrendCurveColor8;
		private System.Windows.Forms.Label labelTrendCurveColor7;
		private System.Windows.Forms.Label labelTrendCurveColor6;
		private System.Windows.Forms.Label labelTrendCurveColor5;
		private System.Windows.Forms.Label labelTrendCurveColor4;
		private System.Windows.Forms.Label labelTrendCurveColor3;
		private System.Windows.Forms.Label labelTrendCurveColor2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
	}
}
