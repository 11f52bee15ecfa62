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
            Application.Run(new BACstackConfigForm());
        }
    }
}
