namespace ValbeRix
{
    partial class ObjAttrStructuredViewUC
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonPrint;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private System.Windows.Forms.Button buttonObjectsValues;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.GroupBox groupBoxSubordinateAnnotation;
        private System.Windows.Forms.TextBox textBoxSubordinateAnnotation;
        private System.Windows.Forms.GroupBox groupBoxNodeType;
        private System.Windows.Forms.TextBox textBoxNodeType;
        private System.Windows.Forms.GroupBox groupBoxNodeSubtype;
        private System.Windows.Forms.TextBox textBoxNodeSubtype;
        private ValbeRix.StructuredView.StructuredViewTreeViewUC structuredViewTreeViewUC;
        private PropTextBoxUC textBoxUCProfileLocation;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.structuredViewTreeViewUC = new ValbeRix.StructuredView.StructuredViewTreeViewUC();
            this.groupBoxNodeType = new System.Windows.Forms.GroupBox();
            this.textBoxNodeType = new System.Windows.Forms.TextBox();
            this.groupBoxNodeSubtype = new System.Windows.Forms.GroupBox();
            this.textBoxNodeSubtype = new System.Windows.Forms.TextBox();
            this.groupBoxSubordinateAnnotation = new System.Windows.Forms.GroupBox();
            this.textBoxSubordinateAnnotation = new System.Windows.Forms.TextBox();
            this.buttonObjectsValues = new System.Windows.Forms.Button();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
            Microsoft.VisualBasic.PowerPacks.LineShape lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxNodeType.SuspendLayout();
            this.groupBoxNodeSubtype.SuspendLayout();
            this.groupBoxSubordinateAnnotation.SuspendLayout();
            this.SuspendLayout();
            // 
            // lineShape1
            // 
            lineShape1.BorderWidth = 5;
            lineShape1.Enabled = false;
            lineShape1.Name = "lineShape1";
            lineShape1.X1 = 450;
            lineShape1.X2 = 878;
            lineShape1.Y1 = 173;
            lineShape1.Y2 = 173;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Location = new System.Drawing.Point(2, 2);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 462);
            this.tabControl.TabIndex = 25;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage1.Controls.Add(this.structuredViewTreeViewUC);
            this.tabPage1.Controls.Add(this.groupBoxNodeType);
            this.tabPage1.Controls.Add(this.groupBoxNodeSubtype);
            this.tabPage1.Controls.Add(this.groupBoxSubordinateAnnotation);
            this.tabPage1.Controls.Add(this.buttonObjectsValues);
            this.tabPage1.Controls.Add(this.textBoxUCProfileName);
            this.tabPage1.Controls.Add(this.textBoxUCDescr);
            this.tabPage1.Controls.Add(this.textBoxUCObjName);
            this.tabPage1.Controls.Add(this.buttonPrint);
            this.tabPage1.Controls.Add(this.shapeContainer1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(889, 436);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Datenbeschaffung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // structuredViewTreeViewUC
            // 
            this.structuredViewTreeViewUC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuredViewTreeViewUC.Location = new System.Drawing.Point(6, 6);
            this.structuredViewTreeViewUC.Name = "structuredViewTreeViewUC";
            this.structuredViewTreeViewUC.Size = new System.Drawing.Size(440, 424);
            this.structuredViewTreeViewUC.TabIndex = 64;
            // 
            // groupBoxNodeType
            // 
            this.groupBoxNodeType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxNodeType.Controls.Add(this.textBoxNodeType);
            this.groupBoxNodeType.Enabled = false;
            this.groupBoxNodeType.Location = new System.Drawing.Point(452, 230);
            this.groupBoxNodeType.Name = "groupBoxNodeType";
            this.groupBoxNodeType.Size = new System.Drawing.Size(430, 50);
            this.groupBoxNodeType.TabIndex = 63;
            this.groupBoxNodeType.TabStop = false;
            this.groupBoxNodeType.Text = "NodeType";
            // 
            // textBoxNodeType
            // 
            this.textBoxNodeType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNodeType.Location = new System.Drawing.Point(7, 21);
            this.textBoxNodeType.Name = "textBoxNodeType";
            this.textBoxNodeType.ReadOnly = true;
            this.textBoxNodeType.Size = new System.Drawing.Size(417, 20);
            this.textBoxNodeType.TabIndex = 0;
            this.textBoxNodeType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxNodeSubtype
            // 
            this.groupBoxNodeSubtype.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxNodeSubtype.Controls.Add(this.textBoxNodeSubtype);
            this.groupBoxNodeSubtype.Enabled = false;
            this.groupBoxNodeSubtype.Location = new System.Drawing.Point(452, 286);
            this.groupBoxNodeSubtype.Name = "groupBoxNodeSubtype";
            this.groupBoxNodeSubtype.Size = new System.Drawing.Size(430, 50);
            this.groupBoxNodeSubtype.TabIndex = 63;
            this.groupBoxNodeSubtype.TabStop = false;
            this.groupBoxNodeSubtype.Text = "NodeSubtype";
            // 
            // textBoxNodeSubtype
            // 
            this.textBoxNodeSubtype.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNodeSubtype.Location = new System.Drawing.Point(7, 21);
            this.textBoxNodeSubtype.Name = "textBoxNodeSubtype";
            this.textBoxNodeSubtype.ReadOnly = true;
            this.textBoxNodeSubtype.Size = new System.Drawing.Size(417, 20);
            this.textBoxNodeSubtype.TabIndex = 0;
            this.textBoxNodeSubtype.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxSubordinateAnnotation
            // 
            this.groupBoxSubordinateAnnotation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSubordinateAnnotation.Controls.Add(this.textBoxSubordinateAnnotation);
            this.groupBoxSubordinateAnnotation.Enabled = false;
            this.groupBoxSubordinateAnnotation.Location = new System.Drawing.Point(452, 342);
            this.groupBoxSubordinateAnnotation.Name = "groupBoxSubordinateAnnotation";
            this.groupBoxSubordinateAnnotation.Size = new System.Drawing.Size(430, 50);
            this.groupBoxSubordinateAnnotation.TabIndex = 62;
            this.groupBoxSubordinateAnnotation.TabStop = false;
            this.groupBoxSubordinateAnnotation.Text = "SubordinateAnnotations";
            // 
            // textBoxSubordinateAnnotation
            // 
            this.textBoxSubordinateAnnotation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSubordinateAnnotation.Location = new System.Drawing.Point(7, 21);
            this.textBoxSubordinateAnnotation.Name = "textBoxSubordinateAnnotation";
            this.textBoxSubordinateAnnotation.ReadOnly = true;
            this.textBoxSubordinateAnnotation.Size = new System.Drawing.Size(417, 20);
            this.textBoxSubordinateAnnotation.TabIndex = 0;
            this.textBoxSubordinateAnnotation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonObjectsValues
            // 
            this.buttonObjectsValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonObjectsValues.Enabled = false;
            this.buttonObjectsValues.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonObjectsValues.Location = new System.Drawing.Point(533, 407);
            this.buttonObjectsValues.Name = "buttonObjectsValues";
            this.buttonObjectsValues.Size = new System.Drawing.Size(102, 23);
            this.buttonObjectsValues.TabIndex = 58;
            this.buttonObjectsValues.Text = "Objekt-Werte";
            this.buttonObjectsValues.UseVisualStyleBackColor = true;
            this.buttonObjectsValues.Click += new System.EventHandler(this.buttonObjectsValues_Click);
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_NAME;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 57;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 56;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 55;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonPrint.Location = new System.Drawing.Point(452, 407);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(75, 23);
            this.buttonPrint.TabIndex = 35;
            this.buttonPrint.Text = "Drucken";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(3, 3);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            lineShape1});
            this.shapeContainer1.Size = new System.Drawing.Size(883, 430);
            this.shapeContainer1.TabIndex = 61;
            this.shapeContainer1.TabStop = false;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_LOCATION;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 65;
            // 
            // ObjAttrStructuredViewUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrStructuredViewUC";
            this.Size = new System.Drawing.Size(900, 470);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBoxNodeType.ResumeLayout(false);
            this.groupBoxNodeType.PerformLayout();
            this.groupBoxNodeSubtype.ResumeLayout(false);
            this.groupBoxNodeSubtype.PerformLayout();
            this.groupBoxSubordinateAnnotation.ResumeLayout(false);
            this.groupBoxSubordinateAnnotation.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
