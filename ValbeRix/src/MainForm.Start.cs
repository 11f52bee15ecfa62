using System;
using System.Windows.Forms;

namespace ValbeRix
{
    /// <summary>
    /// Members that the other MainForm pieces call and none of them holds: the start (Init, Load),
    /// the title, demo mode and the documentation-settings switch.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Command-line switch that turns on the documentation settings (UseDocSettings).
        /// </summary>
        private const string UseDocSettingsSwitch = "/UseDocSettings";

        /// <summary>
        /// Ticks once a second for the date and time in the status bar (onTimerTick).
        /// </summary>
        private Timer clockTimer = new Timer();

        private bool demoMode;

        /// <summary>
        /// Called by Program.Main after construction and before Application.Run: hooks the status
        /// bar clock and the refresh timer, makes the CSV export's priority text slots and the
        /// property filter choices, hands each toolbar button its menu item. The tables, settings,
        /// log file, grids, tree and
        /// communication follow in MainForm_Loaded, once the window is shown.
        /// </summary>
        public bool Init()
        {
            clockTimer.Interval = 1000;
            clockTimer.Tick += onTimerTick;
            refreshTimer.Tick += refreshTimer_Tick;
            // one text slot per command priority image (0..15), filled from the priority table
            // by updateExportImageTextList
            for (int prio = 1; prio <= ALROREN.Database.OdbConstants.CmdPrioArraySize; prio++)
            {
                exportImageTextList.Add("");
            }
            // each toolbar button that shares its menu item's handler (toolStrip_ItemClicked)
            // carries that item
            toolStripButtonFileNew.Tag = toolStripMenuItemFileNew;
            toolStripButtonFileOpen.Tag = toolStripMenuItemFileOpen;
            toolStripButtonPrint.Tag = toolStripMenuItemFilePrint;
            toolStripButtonCSVExport.Tag = toolStripMenuItemFileCSVExport;
            toolStripButtonScan.Tag = toolStripMenuItemFileScan;
            toolStripButtonEventViewer.Tag = toolStripMenuItemViewEventViewer;
            toolStripButtonHelpInfo.Tag = toolStripMenuItemHelpInfo;
            // the property grid's filter, which fillGridProperties reads
            comboBoxPropertyFilter.Items.AddRange(new object[] { new PropertyFilter(Lannonex.Data.LannonexPropertyFilter.All),
                new PropertyFilter(Lannonex.Data.LannonexPropertyFilter.Standard), new PropertyFilter(Lannonex.Data.LannonexPropertyFilter.Proprietary) });
            comboBoxPropertyFilter.SelectedIndex = 0;
            updateTitle();
            return true;
        }

        /// <summary>
        /// The rest of the start runs on the first idle pass after the window appears
        /// (MainForm_Loaded unhooks itself there).
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            onTimerTick(clockTimer, EventArgs.Empty);
            clockTimer.Start();
            Application.Idle += MainForm_Loaded;
        }

        /// <summary>
        /// UseDocSettings is on when the program is started with the /UseDocSettings switch.
        /// </summary>
        private void checkUseDocSettings()
        {
            foreach (string arg in Environment.GetCommandLineArgs())
            {
                if (string.Equals(arg, UseDocSettingsSwitch, StringComparison.OrdinalIgnoreCase))
                {
                    UseDocSettings = true;
                }
            }
        }

        /// <summary>
        /// Without a licence (LicenseActivation None) the program runs in demo mode, shown in the
        /// title.
        /// </summary>
        private void startDemoMode()
        {
            demoMode = licenseActivation == LicenseActivationFlags.None;
            updateTitle();
        }

        /// <summary>
        /// Title: application, project and, in demo mode, the demo mode text.
        /// </summary>
        private void updateTitle()
        {
            string title = string.Format("{0} - {1}: {2}", Properties.Resources.IDS_APP_TITLE, Properties.Resources.IDS_PROJECT, prjInfo.Project);
            if (demoMode)
            {
                title += " - " + Properties.Resources.IDS_DEMOMODE;
            }
            Text = title;
        }
    }
}
