using System.Windows.Forms;
using BACnet;
using BACnet.Types;

namespace ValbeRix
{
    /// <summary>
    /// Eigenschaften für ein BACnet-Objekt des Typs ANALOG_VALUE.
    /// </summary>
    public partial class ObjAttrAnalogValueUC : ObjAttrUserControl
	{
        #region Konstruktoren...

        /// <summary>
        /// Initialisiert die Controls auf den Default-Wert im Designer.
        /// </summary>
        public ObjAttrAnalogValueUC() {
			InitializeComponent();
		}

        /// <summary>
        /// Initialisiert die Controls in Abhängigkeit von selectCmdPrioTab.
        /// </summary>
        public ObjAttrAnalogValueUC( bool selectCmdPrioTab ) : this() {
			// Set after InitializeComponent has run; only initControls reads it.
			this.selectCmdPrioTab = selectCmdPrioTab;
		}

        /// <summary>
        /// Stays false with the parameterless constructor, so the panel keeps the designer's first
        /// tab.
        /// </summary>
        bool selectCmdPrioTab = false;

        #endregion

        #region Methoden...

        /// <summary>
        /// Verknüpft alle vorhandenen UCs mit dem vorhandenen Objekt.
        /// </summary>
		protected override void initControls() {
			this.ActiveControl = tabControl;

			// Without the flag, the designer's SelectedIndex 0 stays in effect.
			if (selectCmdPrioTab) {
				tabControl.SelectedTab = tabPageCmdPrio;
			}
        }

        // Sämtliche View-Controls mit den Daten des Projekt-Objekts vollständig aktualisieren.
		protected override void updateControls() {			
		}

        #endregion
    }
}
