using System.Drawing;
using System.Windows.Forms;

namespace ValbeRix
{
    partial class AboutForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelProduct;
        private System.Windows.Forms.Label labelApp;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelCompany;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Panel panel1;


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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            labelProduct = new Label();
            labelApp = new Label();
            labelCopyright = new Label();
            labelCompany = new Label();
            pictureBox = new PictureBox();
            panel1 = new Panel();
            LinkLabel linkLabel = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // labelProduct
            // 
            resources.ApplyResources(labelProduct, "labelProduct");
            labelProduct.Name = "labelProduct";
            // 
            // labelApp
            // 
            resources.ApplyResources(labelApp, "labelApp");
            labelApp.Name = "labelApp";
            // 
            // labelCopyright
            // 
            resources.ApplyResources(labelCopyright, "labelCopyright");
            labelCopyright.Name = "labelCopyright";
            // 
            // labelCompany
            // 
            resources.ApplyResources(labelCompany, "labelCompany");
            labelCompany.Name = "labelCompany";
            // 
            // pictureBox
            // 
            resources.ApplyResources(pictureBox, "pictureBox");
            pictureBox.Name = "pictureBox";
            pictureBox.TabStop = false;
            // 
            // panel1
            // 
            panel1.BackColor = Color.Gainsboro;
            panel1.Controls.Add(linkLabel);
            panel1.Controls.Add(labelCompany);
            panel1.Controls.Add(labelCopyright);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // linkLabel
            // 
            resources.ApplyResources(linkLabel, "linkLabel");
            linkLabel.Name = "linkLabel";
            linkLabel.TabStop = true;
            linkLabel.LinkClicked += linkLabel_LinkClicked;
            // 
            // AboutForm
            // 
            resources.ApplyResources(this, "$this");
            BackColor = SystemColors.Control;
            Controls.Add(panel1);
            Controls.Add(pictureBox);
            Controls.Add(labelApp);
            Controls.Add(labelProduct);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            ShowInTaskbar = false;
            Load += AboutForm_Load;
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
