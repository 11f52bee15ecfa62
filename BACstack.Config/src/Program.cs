using System;
using System.Windows.Forms;

namespace BACstack.Config
{
    /// <summary>
    /// BACstack.Config.exe, which ValbeRix starts from Extras > Settings > BACnet stack config.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As a dialog: its OK and Cancel buttons close it through their DialogResult.
            new BACstackConfigForm().ShowDialog();
        }
    }
}
