/*
 * Shows a designer-built tab page of fields, each bound by PropertyId to one BACnet file-object
 * property, and adds only initial focus handling on top of the base control.
 */
using System.Windows.Forms;

using BACnet;
using BACnet.Types;
using BACnet.Access;
using System.IO;
using BACnet.UI;

namespace ValbeRix
{
    /// <summary>
    /// Implementiert die Eigenschaften eines File-Objekts.
    /// </summary>
    public partial class ObjAttrFileUC : ValbeRix.ObjAttrUserControl
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ObjAttrFileUC()
        {
            InitializeComponent();
        }

        #region --- Implementation of ObjAttrUserControl ---

        protected override void initControls()
        {
            // Focuses the tab control itself rather than whichever field comes first in tab order.
            this.ActiveControl = this.tabControl;
        }

        protected override void updateControls(  )
        {
        }

        #endregion

    }
}
