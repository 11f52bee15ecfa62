/*
 * Static helper that shows a modal OK message box with a warning icon over the given owner and
 * returns the DialogResult. The caption comes from the shared static MsgBoxTitle, which the
 * four-argument overload overwrites, so that title stays in effect for later calls of the
 * three-argument overload.
 */
using System.Windows.Forms;

namespace ALROREN.Trend
{
    class PvMessageBox
    {
        #region Konstruktor

        public PvMessageBox() { }

        #endregion

        #region Eigenschaften

        public static string MsgBoxTitle
        {
            get;
            set;
        }

        #endregion

        #region Methoden
       
        public static DialogResult Show(IWin32Window owner, MsgBoxType msgBoxType, string text)
        {
            // Every branch, including default, shows the same OK box with a warning icon, so the
            // message type does not change what the user sees.
            DialogResult dialogResult = DialogResult.OK;
            switch (msgBoxType)
            {
                case MsgBoxType.FatalOK:
                    {
                        dialogResult = MessageBox.Show(owner, text, MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                case MsgBoxType.NotFatalOk:
                    {
                        dialogResult = MessageBox.Show(owner, text, MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                default:
                    {
                        dialogResult = MessageBox.Show(owner, text, MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
            }
            return dialogResult;
        }

        public static DialogResult Show(IWin32Window owner, MsgBoxType msgBoxType, string text, string title)
        {
            DialogResult dialogResult = DialogResult.OK;
            // Stored before showing, so later three-argument calls reuse this title until it is
            // set again.
            MsgBoxTitle = title;
            switch (msgBoxType)
            {
                case MsgBoxType.FatalOK:
                    {
                        // Passes the title argument directly, which equals the MsgBoxTitle value
                        // just assigned.
                        dialogResult = MessageBox.Show(owner, text, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                case MsgBoxType.NotFatalOk:
                    {
                        dialogResult = MessageBox.Show(owner, text, MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                default:
                    {
                        dialogResult = MessageBox.Show(owner, text, MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
            }
            return dialogResult;
        }
        #endregion
    }
}
