/*
 * A Windows Forms control for editing a BACnet group object. The constructor builds a
 * present-value control across the top and a tab control below it. The tab control has one page
 * holding text boxes, each bound through PropertyId to the ObjectName, Description, ProfileName or
 * ProfileLocation property, plus a group member list. initControls gives focus to the tab control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BACnet;
using Lannonex.Data;
using BACnet.Types;
using System.Drawing.Drawing2D;
using BACnet.ServiceModel;
using ValbeRix.ObjAttr;
using ValbeRix.ObjAttr.PropertyUserControls;

namespace ValbeRix
{
    /// <summary>
    /// Usercontrol for editing a group object
    /// </summary>
    public class ObjAttrGroupUC : ObjAttrUserControl
    {

        /// <summary>
        /// Creates a new group object usercontrol
        /// </summary>
        public ObjAttrGroupUC()
        {
            // Builds every child control and its layout. The designer fields stay null until this
            // runs.
            InitializeComponent();
        }

        /// <summary>
        /// Initiliaze the controls
        /// </summary>
        protected override void initControls()
        {
            // Define currecnt active ActiveControl

            this.ActiveControl = tabControl;
        }

        /// <summary>
        /// Update the controls
        /// </summary>
        protected override void updateControls()
        {
            BACnetObject bacnetObject = objAttrInfo.BACnetObject;
            System.Collections.Generic.List<BACnetProperty> propertyList = objAttrInfo.PropertyList;


        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also releases the tooltip that was registered with it. The
            // base call disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl;
        private TabPage tabPage2;
        private ToolTip toolTip;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropTextBoxUC textBoxUCProfileName;
        private PropGroupMemberList groupMemberListUC;
        /// <summary>
        /// This control sits at the top-left and is 90 pixels tall, so it ends above tabControl,
        /// which starts at y 96.
        /// </summary>
        private PropPresentValueUC presentValueUC;
        private PropTextBoxUC textBoxUCProfileLocation;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupMemberListUC = new ValbeRix.ObjAttr.PropertyUserControls.PropGroupMemberList();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.presentValueUC = new ValbeRix.PropPresentValueUC();
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
            this.tabControl.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new System.Drawing.Point(0, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 488);
            this.tabControl.TabIndex = 4;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage2.Controls.Add(this.groupMemberListUC);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 462);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupMemberListUC
            // 
            this.groupMemberListUC.Location = new System.Drawing.Point(6, 118);
            this.groupMemberListUC.Name = "groupMemberListUC";
            this.groupMemberListUC.Size = new System.Drawing.Size(877, 338);
            this.groupMemberListUC.TabIndex = 57;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnetPropertyID.ProfileName;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 56;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(6, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnetPropertyID.Description;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 55;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(6, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnetPropertyID.ObjectName;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 54;
            // 
            // presentValueUC
            // 
            this.presentValueUC.Location = new System.Drawing.Point(0, 0);
            this.presentValueUC.Name = "presentValueUC";
            this.presentValueUC.Size = new System.Drawing.Size(440, 90);
            this.presentValueUC.TabIndex = 14;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnetPropertyID.ProfileLocation;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 60;
            // 
            // ObjAttrGroupUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrGroupUC";
            this.Size = new System.Drawing.Size(900, 588);
            this.tabControl.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
