using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ALROREN.Common.Control;

namespace ValbeRix
{
    public partial class AboutForm : Form
    {
        public AboutForm(Version version, string appName)
        {
            // Must run first, because the labels and picture box are created here and would still
            // be null before it.
            InitializeComponent();
            Text = appName;
            // Only the Build field is shown, so version 2.5.1234.0 displays 1234 after the label.
            labelApp.Text = string.Format("{0} {1} {2}", appName, Properties.Resources.Label_Build, version.Build);

            StringBuilder sb = new StringBuilder(256);
            // The builder's capacity, 256 here, is passed as the size limit for the text written
            // into sb.
            NativeMethods.GetProductVersionText(sb, sb.Capacity);
            labelProduct.Text = string.Format("{0} {1} {2}", "ValbeRix", Properties.Resources.Label_Release, sb.ToString());

            labelCompany.Text = "Example Systems Ltd";
            labelCopyright.Text = "Copyright © 2011 - 2023";

            // Asks for the 72 by 72 image from the icon resource, and ToBitmap converts it for the
            // picture box.
            Icon icon = new Icon(Properties.Resources.About, 72, 72);
            pictureBox.Image = icon.ToBitmap();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {

        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }
    }
}
