/*
 * Collects export settings on a wizard page (target folder, file name, project name,
 * reference-file version, author and four output-file choices) and exposes them as read-only
 * properties. On load it fills defaults from the user's Documents folder, the current date and the
 * parent BACnetObjectWizardForm. During a run the host calls StartExecution to lock the inputs,
 * then SetProgressBar to report progress.
 */
using System;
using System.Windows.Forms;

using BACnet.Types;

namespace BACnet.UI
{
    internal partial class ExecutionUserControl : UserControl
    {
        /// <summary>
        /// The parent wizard, set in the load handler and null until then.
        /// </summary>
        private BACnetObjectWizardForm form = null;

        public ExecutionUserControl()
        {
            InitializeComponent();
        }

        public string FilePath
        {
            get
            {
                // Adds the directory separator only when missing, and appends the file name
                // untrimmed. For example, "C:\Out" and "x" give "C:\Out\x".
                string path = textBoxPath.Text.Trim();
                if (!path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) path += System.IO.Path.DirectorySeparatorChar;
                path += textBoxFileName.Text;
                return path;
            }
        }

        public string FileName
        {
            get
            {
                return textBoxFileName.Text;
            }
        }

        public string ProjectName
        {
            get
            {
                return textBoxProjectName.Text;
            }
        }

        public string VersionOfReferenceFile
        {
            get
            {
                return textBoxVersionOfReferenceFile.Text;
            }
        }

        public string AuthorOfLastChange
        {
            get
            {
                return textBoxAuthorOfLastChange.Text;
            }
        }

        public bool EdeCsv
        {
            get
            {
                return checkBoxEdeCsv.Checked;
            }
        }

        public bool StateTextsCsv
        {
            get
            {
                return checkBoxStateTextsCsv.Checked;
            }
        }

        public bool UnitsCsv
        {
            get
            {
                return checkBoxUnitsCsv.Checked;
            }
        }

        public bool ObjectTypesCsv
        {
            get
            {
                return checkBoxObjectTypesCsv.Checked;
            }
        }

        private void ExecutionUserControl_Load(object sender, EventArgs e)
        {
            // The control must sit on a BACnetObjectWizardForm; any other parent type throws
            // InvalidCastException here.
            form = (BACnetObjectWizardForm)this.ParentForm;

            textBoxPath.Text = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            DateTime now = DateTime.Now;
            // The date parts are zero-padded, so on the 3rd of May the name ends in "_05_03".
            textBoxFileName.Text = String.Format("BACnet_{0:D4}_{1:D2}_{2:D2}", now.Year, now.Month, now.Day);

            // A blank project name on the wizard falls back to the default file name.
            textBoxProjectName.Text = String.IsNullOrWhiteSpace(form.ProjectName) ? textBoxFileName.Text : form.ProjectName;
            textBoxAuthorOfLastChange.Text = form.UserName;
        }

        private void buttonSelectPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = Strings.IDS_FOLDERDIALOG_DESCRIPTION;
            dlg.ShowNewFolderButton = true;

            // Opens the dialog at the current folder, or at Documents when the box is blank; the
            // path changes only when the user clicks OK.
            if (!String.IsNullOrWhiteSpace(textBoxPath.Text)) dlg.SelectedPath = textBoxPath.Text;
            else dlg.SelectedPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            if (dlg.ShowDialog(this) == DialogResult.OK) textBoxPath.Text = dlg.SelectedPath;
        }

        public void SetProgressBar(int value)
        {
            if (!progressBar.Visible) progressBar.Visible = true;

            // A Windows progress bar animates upward moves but jumps on downward ones, so
            // overshooting by one and stepping back shows the target at once; the cap keeps value
            // + 1 within the default Maximum of 100.
            progressBar.Value = Math.Min(value + 1, 100); // animate progress bar
            progressBar.Value = value;
        }

        public void StartExecution()
        {
            // The path box is already read-only, so disabling its button is enough to freeze the
            // folder.
            buttonSelectPath.Enabled = false;
            textBoxFileName.Enabled = false;
            textBoxProjectName.Enabled = false;
            textBoxVersionOfReferenceFile.Enabled = false;
            textBoxAuthorOfLastChange.Enabled = false;
            groupBoxExportOptions.Enabled = false;

            // Also makes the bar visible if it was hidden.
            SetProgressBar(0);
        }
    }
}
