/*
 * Dialog that lists the folder names found under the project root, preselects the current project
 * and exposes the chosen name through Project. Closing with OK is refused while nothing is
 * selected, and a double-click acts like pressing OK.
 */
using System;
using System.Windows.Forms;

using System.IO;

namespace ValbeRix
{
	public partial class SelectProjectForm : Form
	{
		public SelectProjectForm(PrjInfo prjInfo)
		{
			InitializeComponent();

			this.initControls(prjInfo);
		}

		public string Project
		{
			// Null when no entry is selected.
			get { return (string)this.listBox.SelectedItem; }
		}

		private void SelectProjectForm_Load(object sender, EventArgs e)
		{

		}

		private void initControls(PrjInfo prjInfo)
		{
			try
			{
				foreach (string projectPath in Directory.GetDirectories(prjInfo.GetProjectRootPath()))
				{
					// The last path segment is the folder name, so root\Plant1 yields Plant1.
					string[] pathParts = projectPath.Split(Path.DirectorySeparatorChar);
					if (pathParts.Length > 0)
					{
						this.listBox.Items.Add(pathParts[pathParts.Length - 1]);
					}
				}

				if (!String.IsNullOrWhiteSpace(prjInfo.Project))
				{
					for (int i = 0; i < this.listBox.Items.Count; i++)
					{
						// Case-insensitive match; the first hit is selected. Because the list box
						// is sorted, the index refers to the sorted order.
						if (String.Compare((string)this.listBox.Items[i], prjInfo.Project, true) == 0)
						{
							this.listBox.SelectedIndex = i;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure while listing shows its message, and the list keeps whatever was
				// added so far.
				MessageBox.Show(this, ex.Message, ValbeRix.Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void SelectProjectForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult != DialogResult.OK)
				return;

			if (!this.validateAttributes())
			{
				e.Cancel = true;
				return;
			}
		}

		private bool validateAttributes()
		{
			bool s = true;

			if (this.listBox.SelectedIndex == -1)
			{
				s = false;
				MessageBox.Show(this, ValbeRix.Properties.Resources.IDS_E_SELECT, ValbeRix.Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			return s;
		}

		private void listBox_DoubleClick(object sender, EventArgs e)
		{
			this.buttonOk.PerformClick();
		}
	}
}
