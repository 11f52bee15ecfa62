using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ValbeRix
{
    /// <summary>
    /// Shows a report that ALROREN.Common.Reporting.ReportBuilder has rendered into a file. The
    /// report engine in use writes its output as plain text (one line per paragraph, table cells
    /// separated by ';'), so the file is shown as text, read-only; a missing or unreadable file
    /// shows the error instead.
    /// </summary>
    public class ReportForm : Form
    {
        public ReportForm(string file)
        {
            this.Text = string.Format("{0} - {1}", Properties.Resources.IDS_APP_TITLE, Path.GetFileName(file));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(800, 600);

            TextBox textBox = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 9f),
                BackColor = SystemColors.Window
            };
            Button buttonClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            this.Controls.Add(textBox);
            this.Controls.Add(buttonClose);
            this.CancelButton = buttonClose;

            try
            {
                textBox.Text = File.ReadAllText(file);
            }
            catch (Exception ex)
            {
                textBox.Text = ex.Message;
            }
            textBox.Select(0, 0);
        }
    }
}
