using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ValbeRix
{
    /// <summary>
    /// Asks for the name of a new project. The name becomes the project's folder under the project
    /// root (PrjInfo.GetProjectRootPath), so OK is refused for a blank name, a name with characters
    /// a folder name cannot hold, and the name of an existing project folder. The folder itself is
    /// created when the new project's settings are first read.
    /// </summary>
    public class NewProjectForm : Form
    {
        private readonly PrjInfo prjInfo;
        private TextBox textBoxName;

        public NewProjectForm(PrjInfo prjInfo)
        {
            this.prjInfo = prjInfo;

            this.Text = "New " + Properties.Resources.IDS_PROJECT;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(340, 90);

            Label label = new Label { Text = Properties.Resources.IDS_PROJECT + ":", Location = new Point(12, 15), AutoSize = true };
            this.textBoxName = new TextBox { Location = new Point(70, 12), Width = 258 };
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(172, 52), Width = 75 };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(253, 52), Width = 75 };
            this.Controls.AddRange(new Control[] { label, this.textBoxName, buttonOk, buttonCancel });
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;

            this.FormClosing += NewProjectForm_FormClosing;
        }

        /// <summary>
        /// The entered name, without leading and trailing blanks.
        /// </summary>
        public string Project
        {
            get { return this.textBoxName.Text.Trim(); }
        }

        private void NewProjectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                return;

            string name = this.Project;
            string error = null;
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOfAny(new char[] { '\\', '/', ':' }) >= 0)
            {
                error = Properties.Resources.IDS_E_INVALID;
            }
            else if (Directory.Exists(Path.Combine(this.prjInfo.GetProjectRootPath(), name)))
            {
                error = string.Format("The project \"{0}\" exists already.", name);
            }

            if (error != null)
            {
                MessageBox.Show(this, error, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.textBoxName.Focus();
                e.Cancel = true;
            }
        }
    }
}
