/*
 * Lays out the designer-built property editors and, when constructed with selectCmdPrioTab set to
 * true, shows the priority array tab first instead of the event handling tab.
 */
namespace ValbeRix
{
    public partial class ObjAttrPositiveIntegerValueUC : ObjAttrUserControl
    {
        /// <summary>
        /// Defaults to false, so the parameterless constructor leaves the first tab selected.
        /// </summary>
        private bool selectCmdPrioTab;

        public ObjAttrPositiveIntegerValueUC()
        {
            InitializeComponent();
        }

        public ObjAttrPositiveIntegerValueUC(bool selectCmdPrioTab)
            : this()
        {
            this.selectCmdPrioTab = selectCmdPrioTab;
        }

        protected override void initControls()
        {
            this.ActiveControl = tabControl;
            if (selectCmdPrioTab)
            {
                tabControl.SelectedTab = tabPageCmdPrio;
            }
        }

        protected override void updateControls()
        {
        }
    }
}
